/*
 * Maps one row of the ComplaintStatus lookup table to an entity keyed by its string identifier.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    /// <summary>
    /// مدل داده‌ای کلاس وضعیت شکایت
    /// </summary>
    [Table("ComplaintStatus")]
    public class ComplaintStatus
    {
        [Key]
        [Column("ComplaintStatusID")]
        [StringLength(20)]
        public string ComplaintStatusId { get; set; }
        [Required]
        [StringLength(30)]
        public string Title { get; set; }
        [StringLength(255)]
        public string Comments { get; set; }
        /// <summary>
        /// Uid is an ordinary column here, not the key; rows are identified by ComplaintStatusId.
        /// </summary>
        [Column("UID")]
        public Guid Uid { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }
    }
}
