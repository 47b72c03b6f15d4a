using System;
using System.Collections.Generic;

namespace TFCommonLibrary
{
    /// <summary>
    /// Alarm lists and geographic helpers shared by the clients.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Mean radius of the earth in metres, as DxGeoLocations uses it (6378.8 km).
        /// </summary>
        private const double RadiusOfEarthInMeters = 6378800;

        /// <summary>
        /// Reads a vehicle's alert list: comma-separated numeric alarm codes such as "141,182,",
        /// as FrmAlerts writes it. Empty entries and codes that name no alarm are skipped; a null
        /// or empty list gives an empty array.
        /// </summary>
        public static AvlAlarms[] GetAlertsArray(string alerts)
        {
            List<AvlAlarms> list = new List<AvlAlarms>();
            if (alerts != null)
            {
                foreach (string code in alerts.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int value;
                    if (int.TryParse(code.Trim(), out value) && Enum.IsDefined(typeof(AvlAlarms), value))
                        list.Add((AvlAlarms)value);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// The alarms a member may choose to be alerted on for a vehicle: every alarm except None
        /// and the routine tracking and log reports (201-213), in code order.
        /// </summary>
        public static AvlAlarms[] GetCriticalAlerts()
        {
            List<AvlAlarms> list = new List<AvlAlarms>();
            foreach (AvlAlarms alarm in Enum.GetValues(typeof(AvlAlarms)))
            {
                if (alarm != AvlAlarms.None && (alarm < AvlAlarms.RealTimeTracking || alarm > AvlAlarms.SettingsREPORT))
                    list.Add(alarm);
            }
            return list.ToArray();
        }

        /// <summary>
        /// The alarms that open an operator window at once when they arrive: threats to the
        /// vehicle or its driver.
        /// </summary>
        public static AvlAlarms[] GetPopupAlerts()
        {
            return new AvlAlarms[] { AvlAlarms.SOS, AvlAlarms.PowerOFF, AvlAlarms.AntiTamper, AvlAlarms.Towing,
                AvlAlarms.ARMEDIgnitionON, AvlAlarms.GSMJammer, AvlAlarms.GPSJammer, AvlAlarms.SIMChanged };
        }

        /// <summary>
        /// The line shown for an alarm of a vehicle, e.g. "LEA-1234 : SOS".
        /// </summary>
        public static string GetAlarmDetail(string regNo, AvlAlarms alarm)
        {
            return string.Format("{0} : {1}", regNo, alarm);
        }

        /// <summary>
        /// Great-circle distance in metres between two points given in degrees, longitude first,
        /// by the spherical law of cosines that DxGeoLocations uses.
        /// </summary>
        public static double FindDistanceInMetersBetween(double lon1, double lat1, double lon2, double lat2)
        {
            double p1x = lon1 * Math.PI / 180, p1y = lat1 * Math.PI / 180;
            double p2x = lon2 * Math.PI / 180, p2y = lat2 * Math.PI / 180;
            double cos = Math.Sin(p1y) * Math.Sin(p2y) + Math.Cos(p1y) * Math.Cos(p2y) * Math.Cos(p2x - p1x);
            // Rounding can push the cosine of two equal points just above 1, where Acos has no value.
            return RadiusOfEarthInMeters * Math.Acos(Math.Min(1, Math.Max(-1, cos)));
        }
    }
}
