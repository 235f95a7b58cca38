/*
 * Converts a place between typed latitude and longitude and a single line of text. The string
 * constructor splits the text on ';' into exactly two coordinates and each coordinate on ':' into
 * exactly four fields. It then reads degrees, minutes and seconds as invariant-culture integers
 * and the direction as an enum name, ignoring case. ToString writes the same layout with the
 * invariant culture, so text written on one machine reads back on another whatever its regional
 * settings.
 */
using System;
using System.Globalization;

namespace WelreRel.Common.Entities
{
    /// <summary>
    /// A place as latitude and longitude. ToString gives the form the string constructor reads
    /// back, e.g. "59:21:0:North;18:4:0:East".
    /// </summary>
    [Serializable]
    public class CoordinateSet
    {
        public CoordinateSet()
        {
        }

        public CoordinateSet(LatitudeCoords latitude, LongitudeCoords longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        /// <summary>Reads the form ToString writes; throws FormatException on any other text.</summary>
        public CoordinateSet(string coordinates)
        {
            // A null argument becomes "", which splits into a single part and so throws the
            // FormatException below.
            string[] parts = (coordinates ?? "").Split(';');
            if (parts.Length != 2)
                throw new FormatException("Coordinates are not in the form 'd:m:s:North;d:m:s:East': " + coordinates);

            string[] lat = SplitCoordinate(parts[0]);
            string[] lon = SplitCoordinate(parts[1]);
            this.Latitude = new LatitudeCoords(ParseInt(lat[0]), ParseInt(lat[1]), ParseInt(lat[2]),
                (LatitudeDirection)Enum.Parse(typeof(LatitudeDirection), lat[3].Trim(), true));
            this.Longitude = new LongitudeCoords(ParseInt(lon[0]), ParseInt(lon[1]), ParseInt(lon[2]),
                (LongitudeDirection)Enum.Parse(typeof(LongitudeDirection), lon[3].Trim(), true));
        }

        public LatitudeCoords Latitude { get; set; }

        public LongitudeCoords Longitude { get; set; }

        /// <summary>
        /// Directions are written by enum name, the same form Enum.Parse reads back in the string
        /// constructor.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2}:{3};{4}:{5}:{6}:{7}",
                this.Latitude.Degrees, this.Latitude.Minutes, this.Latitude.Seconds, this.Latitude.Direction,
                this.Longitude.Degrees, this.Longitude.Minutes, this.Longitude.Seconds, this.Longitude.Direction);
        }

        /// <summary>
        /// Each coordinate needs exactly four fields, so text such as "59:21:0" with no direction
        /// throws.
        /// </summary>
        private static string[] SplitCoordinate(string text)
        {
            string[] parts = text.Split(':');
            if (parts.Length != 4)
                throw new FormatException("A coordinate is not in the form 'd:m:s:direction': " + text);
            return parts;
        }

        /// <summary>
        /// Spaces around a number are ignored, so " 18 " gives 18.
        /// </summary>
        private static int ParseInt(string text)
        {
            return int.Parse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }
    }
}
