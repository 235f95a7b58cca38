using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Represents a literal city location with name and coordinates.
    /// This class is used for quick city selection only.
    /// </summary>
    public class CityLocation
    {
        private CoordinateSet _coord;
        private string _country = "";
        private string _city    = "";
        /// <summary>
        /// Taken once when the object is built, so this keeps a reference to the shared settings
        /// instance.
        /// </summary>
        private ClientSettings _clientSettings = ClientSettings.Instance;
        
        /// <summary>
        /// Instantiates a new city location
        /// </summary>
        /// <param name="country"></param>
        /// <param name="city"></param>
        /// <param name="coord"></param>
        public CityLocation(string country, string city, CoordinateSet coord)
        {
            _country = country;
            _city = city; 
            _coord = coord;
        }

        /// <summary>
        /// Gets the name of the city
        /// </summary>
        public string City
        {
            get { return _city; }
        }

        public string Country
        {
            get { return _country; }
        }

        /// <summary>
        /// Gets the coordinates of the city
        /// </summary>
        public CoordinateSet Coordinates
        {
            get { return _coord; }
        }

        /// <summary>
        /// Overrides the ToString() method to display the latitude
        /// and longitude coordinates of the CityLocation object in a collection
        /// </summary>
        /// <returns>The coordinates of the city as a string</returns>
        public override string ToString()
        {
            string text = "Latitude ";
            // A direction other than N or S adds no letter, giving a double space in the text.
            switch (_coord.Latitude.Direction)
            {
                case LatitudeDirection.North:
                    text += "N";
                    break;
                case LatitudeDirection.South:
                    text += "S";
                    break;
            }
            // Degrees and minutes are shown rounded to whole numbers, e.g. 59.6 minutes shows as
            // "60'" and is not carried into the degrees.
            text += " " + _coord.Latitude.Degrees.ToString("0") + "º " + _coord.Latitude.Minutes.ToString("0") + "'";

            text += ", Longitude ";
            switch (_coord.Longitude.Direction)
            {
                case LongitudeDirection.East:
                    text += "E";
                    break;
                case LongitudeDirection.West:
                    text += "W";
                    break;
            }
            // The longitude follows the same rounding, so a city is shown as, e.g., "Latitude N
            // 59º 20', Longitude E 18º 4'".
            text += " " + _coord.Longitude.Degrees.ToString("0") + "º " + _coord.Longitude.Minutes.ToString("0") + "'";

            return text;            
        }
    } //class
}//namespace
