using System;

namespace WelreRel.Common.Entities
{
    public enum LongitudeDirection
    {
        /// <summary>Not given: the constructor takes it from the sign of the degrees.</summary>
        None,
        East,
        West
    }

    /// <summary>A longitude in degrees, minutes and seconds east or west of Greenwich.</summary>
    [Serializable]
    public class LongitudeCoords
    {
        public LongitudeCoords()
        {
        }

        /// <summary>
        /// With LongitudeDirection.None the direction follows the sign of degrees (0 and up is
        /// East); the degrees are then kept without sign.
        /// </summary>
        public LongitudeCoords(int degrees, int minutes, int seconds, LongitudeDirection direction)
        {
            if (direction == LongitudeDirection.None)
                direction = degrees < 0 ? LongitudeDirection.West : LongitudeDirection.East;
            this.Degrees = Math.Abs(degrees);
            this.Minutes = minutes;
            this.Seconds = seconds;
            this.Direction = direction;
        }

        public int Degrees { get; set; }

        public int Minutes { get; set; }

        public int Seconds { get; set; }

        public LongitudeDirection Direction { get; set; }

        /// <summary>Decimal degrees, negative west of Greenwich.</summary>
        public double ToDecimalDegrees()
        {
            double value = this.Degrees + this.Minutes / 60.0 + this.Seconds / 3600.0;
            return this.Direction == LongitudeDirection.West ? -value : value;
        }
    }
}
