/*
 * Maps one complaint ticket, keyed by TicketNo, with its subject, text, contact details, status
 * and timing. A collection holds history rows that point back through their TicketNoNavigation
 * property. CustomerId and VehicleId are plain nullable numbers with no navigation, so a complaint
 * need not name a customer or a vehicle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class CustomerComplaint
    {
        /// <summary>
        /// The history collection starts empty, so entries can be added to a new ticket without a
        /// null check.
        /// </summary>
        public CustomerComplaint()
        {
            ComplaintHistories = new HashSet<ComplaintHistory>();
        }

        [Key]
        public long TicketNo { get; set; }
        [Column("CustomerID")]
        public long? CustomerId { get; set; }
        [Column("VehicleID")]
        public long? VehicleId { get; set; }
        [Required]
        [StringLength(100)]
        public string Subject { get; set; }
        [Required]
        [Column(TypeName = "ntext")]
        public string Detail { get; set; }
        [Required]
        [StringLength(15)]
        public string ContactNo { get; set; }
        [StringLength(127)]
        public string Email { get; set; }
        [Column("ComplaintTypeID")]
        [StringLength(20)]
        public string ComplaintTypeId { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime ComplaintTime { get; set; }
        [Column("WebID")]
        [StringLength(32)]
        public string WebId { get; set; }
        [Column("FleetAccountID")]
        [StringLength(32)]
        public string FleetAccountId { get; set; }
        [Column("MemberID")]
        [StringLength(32)]
        public string MemberId { get; set; }
        [Required]
        [StringLength(20)]
        public string Status { get; set; }
        /// <summary>
        /// CompletionTime may be null, unlike the non-nullable ComplaintTime, which must hold a
        /// real value before saving.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime? CompletionTime { get; set; }
        public bool Emailed { get; set; }
        [Column("UID")]
        public Guid Uid { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }

        [InverseProperty("TicketNoNavigation")]
        public virtual ICollection<ComplaintHistory> ComplaintHistories { get; set; }
    }
}
