using System;

namespace WelreRel.Common.Entities
{
    public enum LatitudeDirection
    {
        /// <summary>Not given: the constructor takes it from the sign of the degrees.</summary>
        None,
        North,
        South
    }

    /// <summary>A latitude in degrees, minutes and seconds north or south of the equator.</summary>
    [Serializable]
    public class LatitudeCoords
    {
        public LatitudeCoords()
        {
        }

        /// <summary>
        /// With LatitudeDirection.None the direction follows the sign of degrees (0 and up is
        /// North); the degrees are then kept without sign.
        /// </summary>
        public LatitudeCoords(int degrees, int minutes, int seconds, LatitudeDirection direction)
        {
            if (direction == LatitudeDirection.None)
                direction = degrees < 0 ? LatitudeDirection.South : LatitudeDirection.North;
            this.Degrees = Math.Abs(degrees);
            this.Minutes = minutes;
            this.Seconds = seconds;
            this.Direction = direction;
        }

        public int Degrees { get; set; }

        public int Minutes { get; set; }

        public int Seconds { get; set; }

        public LatitudeDirection Direction { get; set; }

        /// <summary>Decimal degrees, negative south of the equator.</summary>
        public double ToDecimalDegrees()
        {
            double value = this.Degrees + this.Minutes / 60.0 + this.Seconds / 3600.0;
            return this.Direction == LatitudeDirection.South ? -value : value;
        }
    }
}
