// Stands in for SQL Server's built-in functions that SQLite lacks: NEWID, GETUTCDATE, DATEDIFF, DATEADD
// and the geography methods (points, lines and polygons as WKT text, lon/lat degrees, metres).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer.StandIn
{
    internal static class SqlFunctions
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";
        private const double EarthRadius = 6378137.0;

        public static void Register()
        {
            foreach (Type type in new[] { typeof(NewId), typeof(GetUtcDate), typeof(DateDiff), typeof(DateAdd), typeof(GeomFromText), typeof(Within), typeof(Distance), typeof(AsText), typeof(Length) })
                SqliteFunction.RegisterFunction(type);
        }

        private static DateTime? Date(object value)
        {
            if (value is DateTime) return (DateTime)value;
            if (value is string) return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            return null;
        }

        private static string Unit(object unit)
        {
            switch (Convert.ToString(unit).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "month": case "mm": case "m": return "month";
                case "week": case "wk": case "ww": return "week";
                case "day": case "dd": case "d": case "dayofyear": case "dy": case "y": return "day";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                default: throw new ArgumentException("Unknown date part " + unit);
            }
        }

        private static List<double[]> Points(object wkt)
        {
            List<double[]> points = new List<double[]>();
            MatchCollection numbers = Regex.Matches(Convert.ToString(wkt), @"-?\d+(?:\.\d+)?(?:[eE][-+]?\d+)?");
            for (int i = 0; i + 1 < numbers.Count; i += 2)
                points.Add(new[] { double.Parse(numbers[i].Value, CultureInfo.InvariantCulture), double.Parse(numbers[i + 1].Value, CultureInfo.InvariantCulture) });
            return points;
        }

        private static double Haversine(double[] a, double[] b)
        {
            double la1 = a[1] * Math.PI / 180, la2 = b[1] * Math.PI / 180;
            double h = Math.Pow(Math.Sin((la2 - la1) / 2), 2) + Math.Cos(la1) * Math.Cos(la2) * Math.Pow(Math.Sin((b[0] - a[0]) * Math.PI / 360), 2);
            return 2 * EarthRadius * Math.Asin(Math.Sqrt(h));
        }

        [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class NewId : SqliteFunction
        {
            public override object Invoke(object[] args) { return Guid.NewGuid().ToString().ToUpperInvariant(); }
        }

        [SqliteFunction(Name = "GETUTCDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class GetUtcDate : SqliteFunction
        {
            public override object Invoke(object[] args) { return DateTime.UtcNow.ToString(DateFormat, CultureInfo.InvariantCulture); }
        }

        // Counts the unit boundaries crossed from the first date to the second, as SQL Server does.
        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? from = Date(args[1]), to = Date(args[2]);
                if (from == null || to == null) return DBNull.Value;
                DateTime a = from.Value, b = to.Value;
                switch (Unit(args[0]))
                {
                    case "year": return (long)(b.Year - a.Year);
                    case "month": return (long)((b.Year - a.Year) * 12 + b.Month - a.Month);
                    case "week": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7);
                    case "day": return (long)(b.Date - a.Date).Days;
                    case "hour": return b.Ticks / TimeSpan.TicksPerHour - a.Ticks / TimeSpan.TicksPerHour;
                    case "minute": return b.Ticks / TimeSpan.TicksPerMinute - a.Ticks / TimeSpan.TicksPerMinute;
                    default: return b.Ticks / TimeSpan.TicksPerSecond - a.Ticks / TimeSpan.TicksPerSecond;
                }
            }
        }

        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime? date = Date(args[2]);
                if (date == null || args[1] is DBNull) return DBNull.Value;
                int n = Convert.ToInt32(args[1]);
                DateTime d = date.Value;
                switch (Unit(args[0]))
                {
                    case "year": d = d.AddYears(n); break;
                    case "month": d = d.AddMonths(n); break;
                    case "week": d = d.AddDays(7 * n); break;
                    case "day": d = d.AddDays(n); break;
                    case "hour": d = d.AddHours(n); break;
                    case "minute": d = d.AddMinutes(n); break;
                    default: d = d.AddSeconds(n); break;
                }
                return d.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
        }

        [SqliteFunction(Name = "STGEOMFROMTEXT", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class GeomFromText : SqliteFunction
        {
            public override object Invoke(object[] args) { return args[0] is DBNull ? args[0] : Convert.ToString(args[0]).Trim(); }
        }

        [SqliteFunction(Name = "STASTEXT", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class AsText : SqliteFunction
        {
            public override object Invoke(object[] args) { return args[0]; }
        }

        // 1 when the point lies inside the polygon (ray casting over its points).
        [SqliteFunction(Name = "STWITHIN", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Within : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull) return DBNull.Value;
                double[] p = Points(args[0])[0];
                List<double[]> ring = Points(args[1]);
                bool inside = false;
                for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
                    if ((ring[i][1] > p[1]) != (ring[j][1] > p[1]) && p[0] < (ring[j][0] - ring[i][0]) * (p[1] - ring[i][1]) / (ring[j][1] - ring[i][1]) + ring[i][0])
                        inside = !inside;
                return inside ? 1L : 0L;
            }
        }

        // Metres from the point to the nearest segment of the other shape (flat projection around the point).
        [SqliteFunction(Name = "STDISTANCE", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Distance : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull) return DBNull.Value;
                double[] p = Points(args[0])[0];
                List<double[]> line = Points(args[1]);
                double kx = Math.Cos(p[1] * Math.PI / 180) * Math.PI / 180 * EarthRadius, ky = Math.PI / 180 * EarthRadius;
                double best = double.MaxValue;
                for (int i = 0; i < line.Count; i++)
                {
                    double[] a = line[i], b = line[Math.Min(i + 1, line.Count - 1)];
                    double ax = (a[0] - p[0]) * kx, ay = (a[1] - p[1]) * ky, bx = (b[0] - p[0]) * kx, by = (b[1] - p[1]) * ky;
                    double dx = bx - ax, dy = by - ay, len = dx * dx + dy * dy;
                    double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, -(ax * dx + ay * dy) / len));
                    best = Math.Min(best, Math.Sqrt(Math.Pow(ax + t * dx, 2) + Math.Pow(ay + t * dy, 2)));
                }
                return best;
            }
        }

        [SqliteFunction(Name = "STLENGTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Length : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull) return DBNull.Value;
                List<double[]> line = Points(args[0]);
                double length = 0;
                for (int i = 1; i < line.Count; i++)
                    length += Haversine(line[i - 1], line[i]);
                return length;
            }
        }
    }
}
