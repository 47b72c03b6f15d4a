/*
 * Maps one complaint type lookup row to an entity keyed by its string ComplaintTypeId, with Uid as
 * a plain column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    /// <summary>
    /// مدل داده‌ای کلاس نوع شکایت
    /// </summary>
    public class ComplaintType
    {
        /// <summary>
        /// The class has no [Table] attribute, so its table name comes from the model's naming
        /// conventions rather than being fixed here.
        /// </summary>
        [Key]
        [Column("ComplaintTypeID")]
        [StringLength(20)]
        public string ComplaintTypeId { get; set; }
        [Required]
        [StringLength(100)]
        public string Title { get; set; }
        [StringLength(255)]
        public string Comments { get; set; }
        [Column("UID")]
        public Guid Uid { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }
    }
}
