/*
 * Holds a fuel fill-up record for a mobile app, with read-only properties that derive the total
 * cost and format values for display on each read.
 */
using System;

namespace IDataAccess.Models
{
    public class FuelMobileAppModel
    {
        //Vehicle Info
        public Guid Uid { get; set; }
        public DateTime FuelTime { get; set; }

        public long VehicleId { get; set; }
        public string RegNo { get; set; }
        public float Fuel { get; set; }
        public float CostPerLiter { get; set; }
        public float Odometer { get; set; }
        public string Driver { get; set; }
        public string Comment { get; set; }
        public bool Cancelled { get; set; }


        public string FormattedFuelTime
        {
            get
            {
                // Formats FuelTime as stored, with no conversion to local time, unlike the booking
                // model's time.
                return FuelTime.ToString("yyyy-MM-dd HH:mm");
            }
        }
        /// <summary>
        /// Computed on each read and never stored: 40 at 1.5 per liter gives 60, which
        /// FormattedTotalCost shows as 60.0.
        /// </summary>
        public float TotalCost
        {
            get
            {
                return Fuel * CostPerLiter;
            }
        }
        /// <summary>
        /// The "0.0" format keeps one decimal place, so 12.34 shows as 12.3, while the odometer is
        /// rounded to a whole number.
        /// </summary>
        public string FormattedFuel { get {return this.Fuel.ToString("0.0");} }
        public string FormattedCostPerLiter { get { return this.CostPerLiter.ToString("0.0"); } }
        public string FormattedTotalCost { get { return this.TotalCost.ToString("0.0"); } }
        public string FormattedOdometer { get { return this.Odometer.ToString("0"); } }
        public string FormattedCancelled
        {
            get
            {
                if (Cancelled)
                {
                    return "Cancelled";
                }
                else
                {
                    return "";
                }
            }
        }
    }

}
