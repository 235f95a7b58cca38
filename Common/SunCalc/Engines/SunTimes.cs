using System;
using WelreRel.Common.Entities;

namespace WelreRel.Common.SunCalc.Engines
{
    /// <summary>
    /// Sunrise and sunset from the sun's position (the NOAA solar position equations: declination
    /// and equation of time from the date). Sunrise and sunset are when the sun's upper edge
    /// touches the horizon, with mean refraction: a centre altitude of -0.833 degrees. Accurate
    /// to about a minute away from the poles.
    /// </summary>
    public class SunTimes
    {
        private static readonly SunTimes _instance = new SunTimes();

        /// <summary>Altitude of the sun's centre at sunrise and sunset, degrees.</summary>
        private const double SunriseAltitude = -0.833;

        /// <summary>The day is searched in steps of this many minutes for horizon crossings.</summary>
        private const int SearchStepMinutes = 10;

        private SunTimes()
        {
        }

        public static SunTimes Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Finds sunrise and sunset on the date (a day in this computer's local time) at the place.
        /// Times are local. A day may have a sunrise without a sunset or the reverse, near the
        /// polar circles. With neither, isSun24Hours tells the sun stays up all day (midnight
        /// sun) and isNight24Hours that it stays down (polar night). Missing times are
        /// DateTime.MinValue. Returns false, with every out value empty, when the place is not
        /// on the globe.
        /// </summary>
        public bool CalculateSunRiseSetTimes(LatitudeCoords lat, LongitudeCoords lon, DateTime date,
            out DateTime riseTime, out DateTime setTime, out bool isRise, out bool isSet,
            out bool isSun24Hours, out bool isNight24Hours)
        {
            riseTime = DateTime.MinValue;
            setTime = DateTime.MinValue;
            isRise = false;
            isSet = false;
            isSun24Hours = false;
            isNight24Hours = false;

            double latitude = lat.ToDecimalDegrees();
            double longitude = lon.ToDecimalDegrees();
            if (Math.Abs(latitude) > 90 || Math.Abs(longitude) > 180)
                return false;

            DateTime dayStart = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
            DateTime dayStartUtc = dayStart.ToUniversalTime();
            DateTime dayEndUtc = dayStart.AddDays(1).ToUniversalTime();

            DateTime t0 = dayStartUtc;
            double h0 = AltitudeAboveHorizon(latitude, longitude, t0);
            double firstAltitude = h0;
            while (t0 < dayEndUtc && !(isRise && isSet))
            {
                DateTime t1 = t0.AddMinutes(SearchStepMinutes);
                if (t1 > dayEndUtc)
                    t1 = dayEndUtc;
                double h1 = AltitudeAboveHorizon(latitude, longitude, t1);

                if (h0 < 0 && h1 >= 0 && !isRise)
                {
                    riseTime = FindCrossing(latitude, longitude, t0, t1, true).ToLocalTime();
                    isRise = true;
                }
                else if (h0 >= 0 && h1 < 0 && !isSet)
                {
                    setTime = FindCrossing(latitude, longitude, t0, t1, false).ToLocalTime();
                    isSet = true;
                }

                t0 = t1;
                h0 = h1;
            }

            if (!isRise && !isSet)
            {
                // No crossing all day: the sun stayed on the side it started on.
                isSun24Hours = firstAltitude >= 0;
                isNight24Hours = !isSun24Hours;
            }
            return true;
        }

        /// <summary>Narrows a horizon crossing between t0 and t1 down to a second.</summary>
        private static DateTime FindCrossing(double latitude, double longitude, DateTime t0, DateTime t1, bool rising)
        {
            while ((t1 - t0).TotalSeconds > 1)
            {
                DateTime mid = t0.AddTicks((t1 - t0).Ticks / 2);
                bool up = AltitudeAboveHorizon(latitude, longitude, mid) >= 0;
                if (up == rising)
                    t1 = mid;
                else
                    t0 = mid;
            }
            return t1;
        }

        /// <summary>The sun's centre altitude above the sunrise altitude at a UTC time, degrees.</summary>
        private static double AltitudeAboveHorizon(double latitude, double longitude, DateTime utc)
        {
            // Julian centuries since J2000.0
            double jd = utc.ToOADate() + 2415018.5;
            double t = (jd - 2451545.0) / 36525.0;

            double meanLongitude = Normalize(280.46646 + t * (36000.76983 + t * 0.0003032));
            double meanAnomaly = 357.52911 + t * (35999.05029 - 0.0001537 * t);
            double eccentricity = 0.016708634 - t * (0.000042037 + 0.0000001267 * t);
            double m = Rad(meanAnomaly);
            double equationOfCentre = Math.Sin(m) * (1.914602 - t * (0.004817 + 0.000014 * t))
                + Math.Sin(2 * m) * (0.019993 - 0.000101 * t)
                + Math.Sin(3 * m) * 0.000289;
            double trueLongitude = meanLongitude + equationOfCentre;
            double omega = Rad(125.04 - 1934.136 * t);
            double apparentLongitude = trueLongitude - 0.00569 - 0.00478 * Math.Sin(omega);

            double meanObliquity = 23 + (26 + (21.448 - t * (46.815 + t * (0.00059 - t * 0.001813))) / 60) / 60;
            double obliquity = Rad(meanObliquity + 0.00256 * Math.Cos(omega));
            double declination = Math.Asin(Math.Sin(obliquity) * Math.Sin(Rad(apparentLongitude)));

            // Equation of time, minutes
            double y = Math.Tan(obliquity / 2) * Math.Tan(obliquity / 2);
            double l0 = Rad(meanLongitude);
            double equationOfTime = 4 * Deg(y * Math.Sin(2 * l0)
                - 2 * eccentricity * Math.Sin(m)
                + 4 * eccentricity * y * Math.Sin(m) * Math.Cos(2 * l0)
                - 0.5 * y * y * Math.Sin(4 * l0)
                - 1.25 * eccentricity * eccentricity * Math.Sin(2 * m));

            double trueSolarMinutes = utc.TimeOfDay.TotalMinutes + equationOfTime + 4 * longitude;
            double hourAngle = Rad(trueSolarMinutes / 4 - 180);

            double phi = Rad(latitude);
            double sinAltitude = Math.Sin(phi) * Math.Sin(declination) + Math.Cos(phi) * Math.Cos(declination) * Math.Cos(hourAngle);
            return Deg(Math.Asin(Math.Max(-1, Math.Min(1, sinAltitude)))) - SunriseAltitude;
        }

        private static double Normalize(double degrees)
        {
            degrees %= 360;
            return degrees < 0 ? degrees + 360 : degrees;
        }

        private static double Rad(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        private static double Deg(double radians)
        {
            return radians * 180 / Math.PI;
        }
    }
}
