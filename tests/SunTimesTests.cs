using System;
using WelreRel.Common.Entities;
using WelreRel.Common.SunCalc.Engines;
using Xunit;

namespace WelreRel.Tests
{
    /// <summary>
    /// Sun times come back in this computer's local time for a local date; they are compared
    /// here in UTC. Expected values come from an independent ephemeris program (sun's centre at
    /// -0.833 degrees, no atmosphere model). The Stockholm case assumes a machine time zone
    /// between UTC-4 and UTC+6, so both events fall on the same local date.
    /// </summary>
    public class SunTimesTests
    {
        private static bool Calculate(LatitudeCoords lat, LongitudeCoords lon, DateTime date,
            out DateTime rise, out DateTime set, out bool hasRise, out bool hasSet, out bool sun24, out bool night24)
        {
            return SunTimes.Instance.CalculateSunRiseSetTimes(lat, lon, date, out rise, out set, out hasRise, out hasSet, out sun24, out night24);
        }

        [Fact]
        public void SunriseAndSunsetInStockholmAtTheEquinox()
        {
            // Stockholm 59°20'N 18°04'E, 20 March 2026: sunrise 04:49:51 UTC, sunset 17:01:53 UTC.
            DateTime rise, set;
            bool hasRise, hasSet, sun24, night24;
            bool ok = Calculate(new LatitudeCoords(59, 20, 0, LatitudeDirection.North), new LongitudeCoords(18, 4, 0, LongitudeDirection.East),
                new DateTime(2026, 3, 20), out rise, out set, out hasRise, out hasSet, out sun24, out night24);

            Assert.True(ok);
            Assert.True(hasRise && hasSet);
            Assert.False(sun24 || night24);
            Assert.InRange((rise.ToUniversalTime() - new DateTime(2026, 3, 20, 4, 49, 51, DateTimeKind.Utc)).TotalMinutes, -2, 2);
            Assert.InRange((set.ToUniversalTime() - new DateTime(2026, 3, 20, 17, 1, 53, DateTimeKind.Utc)).TotalMinutes, -2, 2);
        }

        [Fact]
        public void MidnightSunInTromsoAtMidsummer()
        {
            DateTime rise, set;
            bool hasRise, hasSet, sun24, night24;
            Calculate(new LatitudeCoords(69, 39, 0, LatitudeDirection.North), new LongitudeCoords(18, 57, 0, LongitudeDirection.East),
                new DateTime(2026, 6, 21), out rise, out set, out hasRise, out hasSet, out sun24, out night24);

            Assert.False(hasRise || hasSet);
            Assert.True(sun24);
            Assert.False(night24);
        }

        [Fact]
        public void PolarNightInTromsoAtMidwinter()
        {
            DateTime rise, set;
            bool hasRise, hasSet, sun24, night24;
            Calculate(new LatitudeCoords(69, 39, 0, LatitudeDirection.North), new LongitudeCoords(18, 57, 0, LongitudeDirection.East),
                new DateTime(2026, 12, 21), out rise, out set, out hasRise, out hasSet, out sun24, out night24);

            Assert.False(hasRise || hasSet);
            Assert.True(night24);
            Assert.False(sun24);
        }
    }
}
