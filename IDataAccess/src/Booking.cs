/*
 * Maps one row of the Booking table to an entity and adds read-only display strings derived from
 * its columns. Each Formatted* getter reads one nullable column and returns an empty string when
 * that column is null. The flag getters also return an empty string when the flag is false, so a
 * view can bind them without null checks. The stored columns hold the booking's vehicle, position,
 * passenger, route, driver, odometer, completion and status data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace IDataAccess
{
    /// <summary>
    /// مدل داده‌ای کلاس رزور
    /// </summary>
    [Table("Booking")]
    public class Booking
    {
        /// <summary>
        /// [NotMapped] keeps this and the other computed strings out of the database mapping, so
        /// they have no column and are recomputed on every read.
        /// </summary>
        [NotMapped]
        public string FormattedBookingTime
        {
            get
            {
                if (BookingTime.HasValue)
                {
                    // ToLocalTime treats a value whose Kind is Unspecified as UTC and shifts it
                    // into the server's time zone, so the shown time differs from the stored one
                    // by that offset.
                    var date = BookingTime.Value.ToLocalTime();
                    return date.ToString("yyyy-MM-dd HH:mm");
                }
                return "";
            }
        }

        [NotMapped]
        public string FormattedCost
        {
            get
            {
                // Format "0" rounds to a whole number with no grouping or decimals, so 12.6 gives
                // "13".
                if (Cost.HasValue)
                    return Cost.Value.ToString("0");

                return "";
            }
        }

        [NotMapped]
        public string FormattedDistance
        {
            get
            {
                // Rounds the same way as the cost and appends the unit with no space, so 42.3
                // gives "42Km".
                if (Distance.HasValue)
                    return Distance.Value.ToString("0") + "Km";

                return "";
            }
        }

        [NotMapped]
        public string FormattedReturnBooking
        {
            get
            {
                // A null flag and a false flag both give an empty string, so only true shows text;
                // FormattedConfirmed and FormattedCancelled follow the same rule.
                if (ReturnBooking.HasValue && ReturnBooking.Value)
                    return "Return Booking";

                return "";
            }
        }

        [NotMapped]
        public string FormattedStay
        {
            get
            {
                if (Stay.HasValue)
                {
                    // Stay carries its unit in the thousands band. 1–999 are hours, 1001–1999
                    // days, 2001–2999 months and 3001–3999 minutes, and the band offset is
                    // subtracted before formatting, so 1005 gives "5days" and 3030 gives
                    // "30minutes". Zero, negatives, exactly 1000, 2000 or 3000, and anything above
                    // 3999 all fall through to an empty string.
                    if (Stay.Value > 0 && Stay.Value <= 999)
                        return (Stay.Value).ToString("0") + "hours";

                    if (Stay.Value > 1000 && Stay.Value <= 1999)
                        return (Stay.Value - 1000).ToString("0") + "days";

                    if (Stay.Value > 2000 && Stay.Value <= 2999)
                        return (Stay.Value - 2000).ToString("0") + "months";

                    if (Stay.Value > 3000 && Stay.Value <= 3999)
                        return (Stay.Value - 3000).ToString("0") + "minutes";
                }

                return "";
            }
        }

        [NotMapped]
        public string FormattedStartOdometer
        {
            get
            {
                // Both odometer strings round to whole kilometres like FormattedDistance, so
                // 15234.7 gives "15235Km".
                if (JournyStartOdometer.HasValue)
                    return JournyStartOdometer.Value.ToString("0") + "Km";

                return "";
            }
        }

        [NotMapped]
        public string FormattedEndOdometer
        {
            get
            {
                if (JournyEndOdometer.HasValue)
                    return JournyEndOdometer.Value.ToString("0") + "Km";

                return "";
            }
        }

        [NotMapped]
        public string FormattedConfirmed
        {
            get
            {
                if (Confirmed.HasValue && Confirmed.Value)
                    return "Confirmed";

                return "";
            }
        }

        [NotMapped]
        public string FormattedCancelled
        {
            get
            {
                if (Cancelled.HasValue && Cancelled.Value)
                    return "Cancelled";

                return "";
            }
        }

        /// <summary>
        /// Uid is the primary key, and every other column here is nullable, which is why each
        /// formatted getter above guards with HasValue.
        /// </summary>
        [Key]
        [Column("UID")]
        public Guid Uid { get; set; }
        /// <summary>
        /// Stored as SQL datetime and converted to local time only by FormattedBookingTime.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime? BookingTime { get; set; }
        [Column("VehicleID")]
        public long? VehicleId { get; set; }
        [Column("GroupID")]
        [StringLength(20)]
        public string GroupId { get; set; }
        [StringLength(100)]
        public string GroupTitle { get; set; }
        [StringLength(20)]
        public string RegNo { get; set; }
        public float? Latitude { get; set; }
        [Column("NS")]
        [StringLength(1)]
        public string Ns { get; set; }
        public float? Longitude { get; set; }
        [Column("EW")]
        [StringLength(1)]
        public string Ew { get; set; }
        [StringLength(255)]
        public string Location { get; set; }
        [StringLength(1)]
        public string Status { get; set; }
        public float? Speed { get; set; }
        public float? Odometer { get; set; }
        public float? Cost { get; set; }
        [StringLength(30)]
        public string PassengerName { get; set; }
        [Column("PassengerID")]
        [StringLength(20)]
        public string PassengerId { get; set; }
        [StringLength(20)]
        public string PassengerCell { get; set; }
        [StringLength(127)]
        public string PassengerEmail { get; set; }
        [StringLength(30)]
        public string FromStation { get; set; }
        [StringLength(30)]
        public string ToStation { get; set; }
        public bool? ReturnBooking { get; set; }
        public float? Distance { get; set; }
        /// <summary>
        /// An encoded count plus unit band, decoded by FormattedStay.
        /// </summary>
        public int? Stay { get; set; }
        [StringLength(30)]
        public string Driver { get; set; }
        [StringLength(20)]
        public string DriverCell { get; set; }
        public float? JournyStartOdometer { get; set; }
        public float? JournyEndOdometer { get; set; }
        [StringLength(255)]
        public string Comment { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? CompleteTime { get; set; }
        public float? CompleteLatitude { get; set; }
        public float? CompleteLongitude { get; set; }
        [StringLength(255)]
        public string CompleteLocation { get; set; }
        public bool? Confirmed { get; set; }
        public bool? Cancelled { get; set; }
        public bool? Complete { get; set; }
        [Column("SMSSent")]
        public bool? Smssent { get; set; }
        public bool? EmailSent { get; set; }
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }
    }
}
