using System;
using System.IO;
using System.Runtime.Serialization;
using DaldaTra.CustomersManagement.CustomerComplaints;
using DaldaTra.GeoCities;
using DaldaTra.HistoryManagement;
using DaldaTra.SmsLogs;
using Xunit;
using Booking = DaldaTra.Booking.Booking;

namespace Foundation.Tests
{
    public class DataObjectTests
    {
        private static T OverWcf<T>(T value)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void DataObjectsKeepTheirValuesAcrossTheServiceBoundary()
        {
            DateTime utc = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            Guid uid = Guid.NewGuid();

            SMS sms = OverWcf(new SMS(utc, "+923001234567", "ENGINE OFF", 7, "LEA-1234", "HIGH", "SENT", "GW1", "S1", "M1", "admin", uid, "2005"));
            Assert.Equal("+923001234567", sms.CellNo);
            Assert.Equal("ENGINE OFF", sms.Message);
            Assert.Equal("LEA-1234", sms.RegNo);
            Assert.Equal("HIGH", sms.Priority);
            Assert.Equal("GW1", sms.Gateway);
            Assert.Equal("admin", sms.UserID);
            Assert.Equal(uid, sms.UID);
            Assert.Equal("2005", sms.TStamp);
            Assert.Equal(utc.ToLocalTime(), sms.LocalSmsTime);

            GeoCity city = OverWcf(new GeoCity(67.0011, 24.8607, "Karachi", "Sindh", "Pakistan"));
            Assert.Equal(67.0011, city.X);
            Assert.Equal(24.8607, city.Y);
            Assert.Equal("Karachi", city.CityName);
            Assert.Equal("Sindh", city.State);
            Assert.Equal("Pakistan", city.Country);

            ComplaintHistory note = OverWcf(new ComplaintHistory(uid.ToString(), 42, utc, "Called back", "admin", "2006"));
            Assert.Equal(42, note.TicketNo);
            Assert.Equal("Called back", note.Comments);
            Assert.Equal("admin", note.CommentedBy);
            Assert.Equal(utc.ToLocalTime(), note.CommentLocalTime);

            // Times held in UTC come back in local time from every Local view.
            Booking booking = OverWcf(new Booking { BookingTime = utc, CompleteTime = utc });
            FuelHistory fuel = OverWcf(new FuelHistory { FuelTime = utc, HistoryTime = utc, GPSTime = utc });
            GPSHistory gps = OverWcf(new GPSHistory { HistoryTime = utc, GPSTime = utc });
            VehiclesWeeklyHistory weekly = OverWcf(new VehiclesWeeklyHistory { HistoryTime = utc, GPSTime = utc });
            foreach (DateTime local in new[] { booking.BookingTimeLocal, booking.CompleteTimeLocal.Value, fuel.FuelTimeLocal, fuel.HistoryTimeLocal, fuel.GPSTimeLocal, gps.HistoryTimeLocal, gps.GPSTimeLocal, weekly.HistoryTimeLocal, weekly.GPSLocalTime })
            {
                Assert.Equal(DateTimeKind.Local, local.Kind);
                Assert.Equal(utc.ToLocalTime(), local);
            }
        }
    }
}
