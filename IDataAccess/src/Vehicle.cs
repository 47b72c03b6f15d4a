/*
 * Maps one vehicle row and is the hub of these entities. It belongs to one Customer through the
 * required CustomerId foreign key. It has at most one row in each of the four Recent location
 * tables. It also holds collections of VehicleRoute, VehicleZone and WebVehicle rows, each
 * pointing back through a Vehicle property. Other fields store emergency contacts, alert settings,
 * maintenance counters and service state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class Vehicle
    {
        /// <summary>
        /// The three collections start empty. Customer and the four Recent references are not set
        /// here and stay null until assigned or loaded.
        /// </summary>
        public Vehicle()
        {
            VehicleRoutes = new HashSet<VehicleRoute>();
            VehicleZones = new HashSet<VehicleZone>();
            WebVehicles = new HashSet<WebVehicle>();
        }

        [Key]
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        /// <summary>
        /// CustomerId is a non-nullable long, so the relationship to Customer is required and every
        /// vehicle must name an existing customer.
        /// </summary>
        [Column("CustomerID")]
        public long CustomerId { get; set; }
        [Column("AccountID")]
        [StringLength(50)]
        public string AccountId { get; set; }
        [Required]
        [Column("GroupID")]
        [StringLength(20)]
        public string GroupId { get; set; }
        [Required]
        [Column("BranchID")]
        [StringLength(30)]
        public string BranchId { get; set; }
        [Column("FinancerID")]
        [StringLength(20)]
        public string FinancerId { get; set; }
        [Required]
        [Column("PackageID")]
        [StringLength(30)]
        public string PackageId { get; set; }
        [Required]
        [StringLength(20)]
        public string RegNo { get; set; }
        [StringLength(50)]
        public string EngineNo { get; set; }
        [StringLength(50)]
        public string ChasisNo { get; set; }
        [Column("BrandID")]
        [StringLength(20)]
        public string BrandId { get; set; }
        /// <summary>
        /// Model Year of Vehicle
        /// </summary>
        public short? ModelYear { get; set; }
        [Column("ColorID")]
        [StringLength(30)]
        public string ColorId { get; set; }
        [StringLength(32)]
        public string PinCode { get; set; }
        /// <summary>
        /// InstallationDate and RegisteredOn are non-nullable datetime columns and must be set
        /// before saving, since DateTime.MinValue falls below the SQL Server datetime range.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime InstallationDate { get; set; }
        [StringLength(32)]
        public string EmgPinCode { get; set; }
        [StringLength(15)]
        public string EmgContactNo1 { get; set; }
        [StringLength(15)]
        public string EmgContactNo2 { get; set; }
        [StringLength(15)]
        public string EmgCellNo1 { get; set; }
        [StringLength(15)]
        public string EmgCellNo2 { get; set; }
        [StringLength(255)]
        public string Email { get; set; }
        [StringLength(15)]
        public string SmsGateway { get; set; }
        [Column("DefaultRouteID")]
        [StringLength(50)]
        public string DefaultRouteId { get; set; }
        [StringLength(50)]
        public string DriverName { get; set; }
        [Column(TypeName = "ntext")]
        public string Comments { get; set; }
        [Required]
        [Column("ServiceStatusID")]
        [StringLength(20)]
        public string ServiceStatusId { get; set; }
        [StringLength(20)]
        public string LocationStatus { get; set; }
        /// <summary>
        /// AutoSms and AutoEmail are nullable flags, so each may be true, false or unset. Alerts
        /// and EmailAlerts each hold up to 128 characters.
        /// </summary>
        [Column("AutoSMS")]
        public bool? AutoSms { get; set; }
        [StringLength(128)]
        public string Alerts { get; set; }
        public bool? AutoEmail { get; set; }
        [StringLength(128)]
        public string EmailAlerts { get; set; }
        /// <summary>
        /// Both maintenance values are nullable 64-bit numbers and may be absent together or
        /// separately.
        /// </summary>
        public long? MaintenanceThreshold { get; set; }
        public long? NextMaintenanceAlert { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? ServiceExpiryDate { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime RegisteredOn { get; set; }
        [Required]
        [StringLength(32)]
        public string RegisteredBy { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? ModifiedOn { get; set; }
        [StringLength(32)]
        public string ModifiedBy { get; set; }
        [Column("UID")]
        public Guid Uid { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }

        /// <summary>
        /// ForeignKey ties this navigation to CustomerId, and InverseProperty pairs it with
        /// Customer.Vehicles, so both sides describe one relationship.
        /// </summary>
        [ForeignKey("CustomerId")]
        [InverseProperty("Vehicles")]
        public virtual Customer Customer { get; set; }
        /// <summary>
        /// Each Recent property is a single reference rather than a collection, because the Recent
        /// tables use VehicleId as their own key. A vehicle with no such row leaves the property
        /// null.
        /// </summary>
        [InverseProperty("Vehicle")]
        public virtual RecentGprslocation RecentGprslocation { get; set; }
        [InverseProperty("Vehicle")]
        public virtual RecentInvalidLocation RecentInvalidLocation { get; set; }
        [InverseProperty("Vehicle")]
        public virtual RecentSmslocation RecentSmslocation { get; set; }
        [InverseProperty("Vehicle")]
        public virtual RecentValidLocation RecentValidLocation { get; set; }
        /// <summary>
        /// Each collection pairs with a Vehicle property on the item type. The virtual members let
        /// Entity Framework substitute lazy-loading proxies when that option is enabled.
        /// </summary>
        [InverseProperty("Vehicle")]
        public virtual ICollection<VehicleRoute> VehicleRoutes { get; set; }
        [InverseProperty("Vehicle")]
        public virtual ICollection<VehicleZone> VehicleZones { get; set; }
        [InverseProperty("Vehicle")]
        public virtual ICollection<WebVehicle> WebVehicles { get; set; }
    }
}
