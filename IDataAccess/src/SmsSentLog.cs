/*
 * Maps one row of table SmsSentLog: the message text, target cell number, optional vehicle
 * reference, sender, status and gateway. There are no navigation properties, so VehicleId and
 * RegNo are stored values only and are not linked to Vehicle.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    [Table("SmsSentLog")]
    public class SmsSentLog
    {
        [Column(TypeName = "datetime")]
        public DateTime SmsTime { get; set; }
        [Required]
        [StringLength(15)]
        public string CellNo { get; set; }
        [Required]
        [StringLength(170)]
        public string Sms { get; set; }
        [Column("VehicleID")]
        public long? VehicleId { get; set; }
        [StringLength(20)]
        public string RegNo { get; set; }
        [Required]
        [StringLength(32)]
        public string SentBy { get; set; }
        [Required]
        [StringLength(10)]
        public string Status { get; set; }
        [StringLength(10)]
        public string Priority { get; set; }
        [StringLength(15)]
        public string Gateway { get; set; }
        /// <summary>
        /// 36 characters is the length of a GUID written with hyphens.
        /// </summary>
        [Column("SessionID")]
        [StringLength(36)]
        public string SessionId { get; set; }
        [Column("MessageID")]
        [StringLength(36)]
        public string MessageId { get; set; }
        [Column("LogUID")]
        public Guid? LogUid { get; set; }
        /// <summary>
        /// Here Uid, rather than a time or vehicle column, is the key. Rows for the same vehicle
        /// and time can therefore coexist.
        /// </summary>
        [Key]
        [Column("UID")]
        public Guid Uid { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }
    }
}
