/*
 * Maps a row pairing a web account with a group ID; WebId and GroupId together form the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class WebGroup
    {
        [Key]
        [Column("WebID")]
        [StringLength(16)]
        public string WebId { get; set; }
        /// <summary>
        /// GroupId allows 20 characters, the same length as GroupId in the alert and history rows.
        /// </summary>
        [Key]
        [Column("GroupID")]
        [StringLength(20)]
        public string GroupId { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? CreatedOn { get; set; }
        [StringLength(32)]
        public string CreatedBy { get; set; }
        [Column("UID")]
        public Guid Uid { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }

        /// <summary>
        /// Resolves WebId to its WebAccount and appears in that account's WebGroups collection.
        /// </summary>
        [ForeignKey("WebId")]
        [InverseProperty("WebGroups")]
        public virtual WebAccount Web { get; set; }
    }
}
