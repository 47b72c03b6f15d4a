/*
 * Maps one refuelling record in the FuelHistory table to an entity and adds unmapped display
 * values computed from its nullable columns. TotalCost multiplies Fuel by CostPerLiter and feeds
 * FormattedTotalCost. The other Formatted* getters each format one column and return an empty
 * string when it is null. Unlike Booking, the time is shown as stored, with no conversion to local
 * time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    /// <summary>
    /// مدل داده‌ای کلاس تاریخچه سوخت
    /// </summary>
    [Table("FuelHistory")]
    public class FuelHistory
    {
        [NotMapped]
        public string FormattedFuelTime
        {
            get
            {
                // The stored value is formatted as is, with no time-zone conversion.
                if (FuelTime.HasValue)
                    return FuelTime.Value.ToString("yyyy-MM-dd HH:mm");

                return "";
            }
        }

        [NotMapped]
        public float TotalCost
        {
            get
            {
                // If either factor is null the result is 0. Fuel 40 with CostPerLiter 1.5 gives
                // 60, but Fuel 40 with no price gives 0.
                if (Fuel.HasValue && CostPerLiter.HasValue)
                    return Fuel.Value * CostPerLiter.Value;

                return 0;
            }
        }

        [NotMapped]
        public string FormattedFuel
        {
            get
            {
                // One decimal place, so 40 gives "40.0".
                if (Fuel.HasValue)
                    return Fuel.Value.ToString("0.0");

                return "";
            }
        }

        /// <summary>
        /// This always yields text because TotalCost is never null, so a missing factor shows as
        /// "0.0" rather than blank, and 60 shows as "60.0".
        /// </summary>
        [NotMapped]
        public string FormattedTotalCost => TotalCost.ToString("0.0");

        [NotMapped]
        public string FormattedOdometer
        {
            get
            {
                // A whole number with no unit, unlike Booking's odometer strings, which append Km.
                if (Odometer.HasValue)
                    return Odometer.Value.ToString("0");

                return "";
            }
        }

        [NotMapped]
        public string FormattedCancelled
        {
            get
            {
                // A null flag and a false flag both give an empty string.
                if (Cancelled.HasValue && Cancelled.Value)
                    return "Cancelled";

                return "";
            }
        }

        [Key]
        [Column("UID")]
        public Guid Uid { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? FuelTime { get; set; }
        [Column("VehicleID")]
        public long? VehicleId { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? HistoryTime { get; set; }
        [Column("GPSTime", TypeName = "datetime")]
        public DateTime? Gpstime { get; set; }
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
        public float? Fuel { get; set; }
        public float? CostPerLiter { get; set; }
        [StringLength(30)]
        public string Driver { get; set; }
        [StringLength(255)]
        public string Comment { get; set; }
        public bool? Cancelled { get; set; }
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }
    }
}
