/*
 * Holds a booking for display in a mobile app, pairing raw fields with read-only Formatted
 * properties that turn them into strings. Each formatted getter computes from the current field
 * values on every read and stores nothing. So the display strings always follow any later change
 * to the underlying properties.
 */
using System;

namespace IDataAccess.Models
{
    public class BookingMobileAppModel
    {
        public Guid Uid { get; set; }
        public DateTime BookingTime { get; set; }

        public long VehicleId { get; set; }
        public string RegNo { get; set; }
        public float Cost { get; set; }
        public string PassengerName { get; set; }
        public string PassengerId { get; set; }
        public string PassengerCell { get; set; }
        public string PassengerEmail { get; set; }
        public string FromStation { get; set; }
        public string ToStation { get; set; }
        public bool ReturnBooking { get; set; }
        public float Distance { get; set; }
        public int Stay { get; set; }
        public string Driver { get; set; }
        public string DriverCell { get; set; }
        public string Comment { get; set; }
        public bool Confirmed { get; set; }
        public bool Cancelled { get; set; }
        public bool Complete { get; set; }


        public string FormattedBookingTime
        {
            get
            {
                // ToLocalTime treats a value whose Kind is Unspecified as UTC and leaves a Local
                // value unchanged before formatting.
                return BookingTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm");
            }
        }

        public string FormattedReturnBooking
        {
            get
            {
                if (ReturnBooking)
                {
                    return "Return Booking";
                }
                else
                {
                    return "Non-Return Booking";
                }
            }
        }
        /// <summary>
        /// The "0" format rounds to a whole number, so a Cost of 12.6 shows as 13.
        /// FormattedDistance does the same and appends Km with no space.
        /// </summary>
        public string FormattedCost { get { return this.Cost.ToString("0"); } }
        public string FormattedDistance { get { return this.Distance.ToString("0")+"Km"; } }



        /// <summary>
        /// Returns an empty string rather than a negative label when the booking is not confirmed,
        /// and FormattedCancelled follows the same rule.
        /// </summary>
        public string FormattedConfirmed
        {
            get
            {
                if (Confirmed)
                {
                    return "Confirmed";
                }
                else
                {
                    return "";
                }
            }
        }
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
        /// <summary>
        /// Stay packs a unit into its thousands band, and the band base is subtracted before
        /// formatting. 1 to 999 are hours, 1001 to 1999 days, 2001 to 2999 months and 3001 to 3999
        /// minutes. For example, 45 gives 45hours, 1005 gives 5days and 2003 gives 3months.
        /// </summary>
        public string FormattedStay
        {
            get
            {
                if (Stay > 0 && Stay<= 999)
                {
                    return this.Stay.ToString("0")+"hours";
                }
                else if (Stay > 1000 && Stay <= 1999)
                {
                    return (this.Stay-1000).ToString("0")+"days";
                }
                else if (Stay > 2000 && Stay <= 2999)
                {
                    return (this.Stay-2000).ToString("0")+"months";
                }
                else if (Stay > 3000 && Stay <= 3999)
                {
                    return (this.Stay-3000).ToString("0")+"minutes";
                }
                // Zero, negatives, the exact bases 1000, 2000 and 3000, and any value from 4000 up
                // match no branch and give an empty string.
                return "";
            }
        }
    }
}
