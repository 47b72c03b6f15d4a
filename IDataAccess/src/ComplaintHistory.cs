/*
 * Maps one comment entry in the ComplaintHistory table to an entity, linked through TicketNo to
 * the CustomerComplaint it belongs to.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    /// <summary>
    /// مدل داده‌ای کلاس تاریخچه اظهارنظرهای شکایت
    /// </summary>
    [Table("ComplaintHistory")]
    public class ComplaintHistory
    {
        [Key]
        [Column("UID")]
        public Guid Uid { get; set; }
        public long TicketNo { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime CommentTime { get; set; }
        [Required]
        [StringLength(255)]
        public string Comments { get; set; }
        [Required]
        [StringLength(32)]
        public string CommentedBy { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }

        /// <summary>
        /// TicketNo is the foreign key for this reference, and [InverseProperty] pairs it with
        /// CustomerComplaint's ComplaintHistories collection so both sides describe one
        /// relationship.
        /// </summary>
        [ForeignKey("TicketNo")]
        [InverseProperty("ComplaintHistories")]
        public virtual CustomerComplaint TicketNoNavigation { get; set; }
    }
}
