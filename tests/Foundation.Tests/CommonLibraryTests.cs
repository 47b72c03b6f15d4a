using System;
using System.Linq;
using TFCommonLibrary;
using TFCommonLibrary.Validators;
using Xunit;

namespace Foundation.Tests
{
    public class CommonLibraryTests
    {
        [Fact]
        public void AlertsListDecodesKnownCodesAndSkipsTheRest()
        {
            // As FrmAlerts stores it: codes with a trailing comma; unknown or bad codes are dropped.
            Assert.Equal(new[] { AvlAlarms.SOS, AvlAlarms.GeoFenceOUT, AvlAlarms.OffHire },
                Util.GetAlertsArray("141, 182,,abc,999,302,"));
            Assert.Empty(Util.GetAlertsArray(null));
        }

        [Fact]
        public void CriticalAlertsOfferTheFuelAndBookingAlertsButNoRoutineReports()
        {
            AvlAlarms[] critical = Util.GetCriticalAlerts();
            Assert.Contains(AvlAlarms.FUELLING, critical);
            Assert.Contains(AvlAlarms.OffHire, critical);
            Assert.Contains(AvlAlarms.BookingCompleted, critical);
            Assert.DoesNotContain(AvlAlarms.None, critical);
            Assert.DoesNotContain(AvlAlarms.TrackingPosition, critical);
            Assert.Contains(AvlAlarms.SOS, Util.GetPopupAlerts());
        }

        [Fact]
        public void DistanceInMetersIsTheGreatCircleDistance()
        {
            // One degree of longitude on the equator: 6378.8 km * pi / 180.
            Assert.Equal(111330.8, Util.FindDistanceInMetersBetween(67.0, 0.0, 68.0, 0.0), 0);
            // Same point: 0, not NaN from rounding above 1 inside Acos.
            Assert.Equal(0.0, Util.FindDistanceInMetersBetween(67.0011, 24.8607, 67.0011, 24.8607), 3);
        }

        [Fact]
        public void InputValidatorAcceptsWellFormedInputOnly()
        {
            Assert.True(InputValidator.IsValidPhone("+92 (21) 3456-7890"));
            Assert.False(InputValidator.IsValidPhone("call me"));
            Assert.True(InputValidator.IsValidEmail("ops@example.com"));
            Assert.False(InputValidator.IsValidEmail("ops@example"));
            Assert.True(InputValidator.IsValidDecimalNumber("24.8607"));
            Assert.False(InputValidator.IsValidDecimalNumber("24.86.07"));
            Assert.True(InputValidator.IsValidIntSimNo("+923001234567"));
            Assert.False(InputValidator.IsValidIntSimNo("0300-1234567"));
            Assert.True(InputValidator.IsValidCoordinate("-73.985"));
            Assert.False(InputValidator.IsValidCoordinate("181"));
            Assert.False(InputValidator.IsValidPhone(null));
        }
    }
}
