/*
 * Maps a web login row owned by a customer, with navigations to its Customer and to the group and
 * vehicle rows that reference it by WebId. The constructor starts both collections empty. The
 * WebGroup and WebVehicle rows point back to the account through their Web property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class WebAccount
    {
        /// <summary>
        /// Starting both collections as empty HashSets lets code add rows to a new account without
        /// a null check.
        /// </summary>
        public WebAccount()
        {
            WebGroups = new HashSet<WebGroup>();
            WebVehicles = new HashSet<WebVehicle>();
        }

        /// <summary>
        /// String primary key of at most 16 characters; WebGroup and WebVehicle declare the same
        /// length for their WebId.
        /// </summary>
        [Key]
        [Column("WebID")]
        [StringLength(16)]
        public string WebId { get; set; }
        [Required]
        [StringLength(16)]
        public string WebPassword { get; set; }
        [Column("CustomerID")]
        public long CustomerId { get; set; }
        [Column("AccountID")]
        [StringLength(50)]
        public string AccountId { get; set; }
        [StringLength(20)]
        public string WebAccType { get; set; }
        [Column(TypeName = "ntext")]
        public string Comments { get; set; }
        public bool Enabled { get; set; }
        public int? TimeZoneMin { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime CreatedOn { get; set; }
        [Required]
        [StringLength(32)]
        public string CreatedBy { get; set; }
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
        /// Resolved through CustomerId and paired with the customer's WebAccounts collection.
        /// </summary>
        [ForeignKey("CustomerId")]
        [InverseProperty("WebAccounts")]
        public virtual Customer Customer { get; set; }
        /// <summary>
        /// Each collection is filled from rows whose Web navigation points at this account.
        /// </summary>
        [InverseProperty("Web")]
        public virtual ICollection<WebGroup> WebGroups { get; set; }
        [InverseProperty("Web")]
        public virtual ICollection<WebVehicle> WebVehicles { get; set; }
    }
}
