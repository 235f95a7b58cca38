/*
 * Shows a dialog where the user picks a city from a fixed table of European cities, and returns
 * the choice as a CityLocation. On load it fills the country list, builds the in-memory city
 * table, and preselects the country and city that match the name given to the constructor; if
 * nothing matches, it selects Sweden and Göteborg. Choosing a country refills the city list from
 * the table, sorted by city name, and selects the first city; choosing a city updates the name and
 * coordinate labels. Load sets the country before it searches the city list, because setting the
 * country is what fills that list. After OK, the caller reads SelectedLocation, which comes from
 * the current city selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WelreRel.Common.Entities;
using System.Linq;
using WelreRel.Client.GUI.Properties;

namespace WelreRel.Client.GUI
{
    public partial class frmOptionsLocation : frmDialogBase
    {
        /// <summary>
        /// The full city table, filled once by PopulateLocations during Load. Load searches it for
        /// the initial city, and the country handler filters it every time the country changes.
        /// Both lists are built from this table, so a city missing here can never be shown or
        /// returned.
        /// </summary>
        private List<CityLocation> _locations = new List<CityLocation>();

        /// <summary>
        /// The caller's city name, lowercased and trimmed, so that Load can compare it with each
        /// table city lowercased. An empty value matches no city, and Load then keeps the Göteborg
        /// default.
        /// </summary>
        private string _currentCity = "";

        /// <summary>
        /// Takes the name of the city to preselect. Calling ToLower on a null argument throws here,
        /// before the form exists, so callers must pass at least an empty string.
        /// </summary>
        public frmOptionsLocation(string currentCity)
        {
            InitializeComponent();
            // Example: "  MALMÖ " becomes "malmö". Load compares this with "Malmö".ToLower(),
            // which is also "malmö", so case and surrounding spaces in the argument don't affect
            // the match.
            _currentCity = currentCity.ToLower().Trim();
            // This dialog only offers OK and cancel; no change takes effect until OK.
            this.HasApplyButton = false;
            // The title and the help text below are looked up by key from the client settings
            // inherited from frmDialogBase, so they follow the current language string set and not
            // fixed English text.
            base.Title = _clientSettings.GetLanguageString("frmOptionsLocationTitle");
            infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpSelectLocation"), _clientSettings.GetLanguageString("infoHelpSelectLocationBody"), SystemIcons.Information, true);
        }

        /// <summary>
        /// Runs once when the form loads. Order matters: the country list, then the city table,
        /// then the country selection, which fills the city list, and only then the city selection.
        /// Reversing the last two steps would search an empty city list.
        /// </summary>
        private void frmOptionsLocation_Load(object sender, EventArgs e)
        {
            try
            {
                // Shows a wait cursor while the lists are filled. The finally block restores it
                // even if loading fails.
                Cursor.Current = Cursors.WaitCursor;

                // The country names are added in alphabetical order, and each must equal a
                // CityLocation.Country string exactly, because the country handler filters with
                // ==. A country listed here with no table entries would leave the city list empty.
                lstCountry.Items.Add("Czech Republic");
                lstCountry.Items.Add("Denmark");
                lstCountry.Items.Add("Finland");
                lstCountry.Items.Add("France");
                lstCountry.Items.Add("Germany");
                lstCountry.Items.Add("Ireland");
                lstCountry.Items.Add("Italy");
                lstCountry.Items.Add("Norway");
                lstCountry.Items.Add("Poland");
                lstCountry.Items.Add("Portugal");
                lstCountry.Items.Add("Spain");
                lstCountry.Items.Add("Sweden");
                lstCountry.Items.Add("United Kingdom");

                // Must run before the lookup below, which reads _locations. Load is the only
                // caller, so the table is built once per form.
                PopulateLocations();

                // The fallback selection, used when the constructor's city is empty or not in the
                // table.
                string selectedCountry = "Sweden";
                string selectedCity ="Göteborg";

                // The first table entry whose lowercased name equals _currentCity wins, and the
                // loop stops there. Example: "malmö" matches Malmö, so the selection becomes
                // Sweden and Malmö. A name in another spelling, such as "copenhagen" against
                // København, matches nothing and keeps the default.
                foreach (CityLocation loc in _locations)
                {
                    if (loc.City.ToLower() == _currentCity)
                    {
                        selectedCountry = loc.Country;
                        selectedCity = loc.City;
                        break;
                    }
                }

                // Finds the selected country by its displayed text. For Sweden this stops at index
                // 11, the twelfth of the thirteen alphabetical entries. If no text matches, no
                // country is selected and the city list stays empty.
                for (int i = 0; i < lstCountry.Items.Count; i++)
                {
                    if (lstCountry.Items[i].ToString() == selectedCountry)
                    {
                        // Setting SelectedIndex raises SelectedIndexChanged at once, so
                        // lstCountry_SelectedIndexChanged fills lstCity and selects its first city
                        // before this loop exits. The city loop below depends on that.
                        lstCountry.SelectedIndex = i;
                        break;
                    }
                }

                // Searches the city list that the country handler has just filled, comparing each
                // item's ToString with the chosen city name. If nothing matches, the handler's
                // choice of the first city remains selected.
                for (int i = 0; i < lstCity.Items.Count; i++)
                {
                    if (lstCity.Items[i].ToString() == selectedCity)
                    {
                        // This raises lstCity_SelectedIndexChanged, which writes the name and
                        // coordinate labels for the preselected city.
                        lstCity.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex) 
            { 
                // Any failure while loading is logged with the exception. The dialog is then
                // closed rather than shown half filled.
                ErrHandler.Instance.LogError("An error occured when loading Select Location window", ex);
                // Close inside Load ends the dialog before the user sees it. The caller then gets
                // a result other than OK and should not read SelectedLocation.
                this.Close();
            }
            finally
            {
                // Runs on success and on failure, so the wait cursor never stays after loading.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends the fixed city table, grouped by country. Order within a country affects only
        /// which entry Load's first-match lookup finds; the city list itself is sorted by name.
        /// Calling this twice would add every city twice.
        /// </summary>
        private void PopulateLocations()
        {
            // Each entry gives the country, the city and a coordinate pair in degrees and minutes,
            // with seconds always 0. Example: Göteborg is latitude 57 degrees 43 minutes and
            // longitude 11 degrees 58 minutes. The first argument must match a country name in
            // lstCountry.
            _locations.Add(new CityLocation("Sweden", "Göteborg", new CoordinateSet(new LatitudeCoords(57, 43, 0, LatitudeDirection.None), new LongitudeCoords(11, 58, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Stockholm", new CoordinateSet(new LatitudeCoords(59, 21, 0, LatitudeDirection.None), new LongitudeCoords(18, 4, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Malmö", new CoordinateSet(new LatitudeCoords(55, 36, 0, LatitudeDirection.None), new LongitudeCoords(13, 0, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Uppsala", new CoordinateSet(new LatitudeCoords(59, 51, 0, LatitudeDirection.None), new LongitudeCoords(17, 39, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Linköping", new CoordinateSet(new LatitudeCoords(58, 25, 0, LatitudeDirection.None), new LongitudeCoords(15, 37, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Västerås", new CoordinateSet(new LatitudeCoords(59, 37, 0, LatitudeDirection.None), new LongitudeCoords(16, 33, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Örebro", new CoordinateSet(new LatitudeCoords(59, 16, 0, LatitudeDirection.None), new LongitudeCoords(15, 12, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Norrköping", new CoordinateSet(new LatitudeCoords(58, 36, 0, LatitudeDirection.None), new LongitudeCoords(16, 11, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Helsingborg", new CoordinateSet(new LatitudeCoords(56, 3, 0, LatitudeDirection.None), new LongitudeCoords(12, 42, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Jönköping", new CoordinateSet(new LatitudeCoords(57, 46, 0, LatitudeDirection.None), new LongitudeCoords(14, 10, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Umeå", new CoordinateSet(new LatitudeCoords(63, 50, 0, LatitudeDirection.None), new LongitudeCoords(20, 16, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Lund", new CoordinateSet(new LatitudeCoords(55, 42, 0, LatitudeDirection.None), new LongitudeCoords(13, 11, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Borås", new CoordinateSet(new LatitudeCoords(57, 43, 0, LatitudeDirection.None), new LongitudeCoords(12, 56, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Huddinge", new CoordinateSet(new LatitudeCoords(59, 14, 0, LatitudeDirection.None), new LongitudeCoords(17, 59, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Eskilstuna", new CoordinateSet(new LatitudeCoords(59, 22, 0, LatitudeDirection.None), new LongitudeCoords(16, 30, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Sundsvall", new CoordinateSet(new LatitudeCoords(62, 23, 0, LatitudeDirection.None), new LongitudeCoords(17, 18, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Gävle", new CoordinateSet(new LatitudeCoords(60, 40, 0, LatitudeDirection.None), new LongitudeCoords(17, 8, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Halmstad", new CoordinateSet(new LatitudeCoords(56, 40, 0, LatitudeDirection.None), new LongitudeCoords(12, 51, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Nacka", new CoordinateSet(new LatitudeCoords(59, 19, 0, LatitudeDirection.None), new LongitudeCoords(18, 10, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Södertälje", new CoordinateSet(new LatitudeCoords(59, 12, 0, LatitudeDirection.None), new LongitudeCoords(17, 37, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Karlstad", new CoordinateSet(new LatitudeCoords(59, 23, 0, LatitudeDirection.None), new LongitudeCoords(13, 30, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Växjö", new CoordinateSet(new LatitudeCoords(56, 53, 0, LatitudeDirection.None), new LongitudeCoords(14, 49, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Botkyrka", new CoordinateSet(new LatitudeCoords(59, 15, 0, LatitudeDirection.None), new LongitudeCoords(17, 49, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Kristianstad", new CoordinateSet(new LatitudeCoords(56, 2, 0, LatitudeDirection.None), new LongitudeCoords(14, 9, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Haninge", new CoordinateSet(new LatitudeCoords(59, 10, 0, LatitudeDirection.None), new LongitudeCoords(18, 9, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Kungsbacka", new CoordinateSet(new LatitudeCoords(57, 29, 0, LatitudeDirection.None), new LongitudeCoords(12, 5, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Luleå", new CoordinateSet(new LatitudeCoords(65, 35, 0, LatitudeDirection.None), new LongitudeCoords(22, 9, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Skellefteå", new CoordinateSet(new LatitudeCoords(64, 45, 0, LatitudeDirection.None), new LongitudeCoords(20, 57, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Solna", new CoordinateSet(new LatitudeCoords(59, 22, 0, LatitudeDirection.None), new LongitudeCoords(18, 0, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Järfälla", new CoordinateSet(new LatitudeCoords(59, 25, 0, LatitudeDirection.None), new LongitudeCoords(17, 46, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Sollentuna", new CoordinateSet(new LatitudeCoords(59, 26, 0, LatitudeDirection.None), new LongitudeCoords(17, 57, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Karlskrona", new CoordinateSet(new LatitudeCoords(56, 10, 0, LatitudeDirection.None), new LongitudeCoords(15, 35, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Täby", new CoordinateSet(new LatitudeCoords(59, 27, 0, LatitudeDirection.None), new LongitudeCoords(18, 4, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Kalmar", new CoordinateSet(new LatitudeCoords(56, 40, 0, LatitudeDirection.None), new LongitudeCoords(16, 22, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Mölndal", new CoordinateSet(new LatitudeCoords(57, 39, 0, LatitudeDirection.None), new LongitudeCoords(12, 1, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Östersund", new CoordinateSet(new LatitudeCoords(63, 11, 0, LatitudeDirection.None), new LongitudeCoords(14, 38, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Varberg", new CoordinateSet(new LatitudeCoords(57, 6, 0, LatitudeDirection.None), new LongitudeCoords(12, 15, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Visby", new CoordinateSet(new LatitudeCoords(57, 38, 0, LatitudeDirection.None), new LongitudeCoords(18, 18, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Norrtälje", new CoordinateSet(new LatitudeCoords(59, 45, 0, LatitudeDirection.None), new LongitudeCoords(18, 42, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Falun", new CoordinateSet(new LatitudeCoords(60, 36, 0, LatitudeDirection.None), new LongitudeCoords(15, 38, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Trollhättan", new CoordinateSet(new LatitudeCoords(58, 17, 0, LatitudeDirection.None), new LongitudeCoords(12, 17, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Örnsköldsvik", new CoordinateSet(new LatitudeCoords(63, 17, 0, LatitudeDirection.None), new LongitudeCoords(18, 43, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Uddevalla", new CoordinateSet(new LatitudeCoords(58, 21, 0, LatitudeDirection.None), new LongitudeCoords(11, 57, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Nyköping", new CoordinateSet(new LatitudeCoords(58, 45, 0, LatitudeDirection.None), new LongitudeCoords(17, 0, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Skövde", new CoordinateSet(new LatitudeCoords(58, 23, 0, LatitudeDirection.None), new LongitudeCoords(13, 51, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Hässleholm", new CoordinateSet(new LatitudeCoords(56, 10, 0, LatitudeDirection.None), new LongitudeCoords(13, 46, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Borlänge", new CoordinateSet(new LatitudeCoords(60, 29, 0, LatitudeDirection.None), new LongitudeCoords(15, 26, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Lidingö", new CoordinateSet(new LatitudeCoords(59, 22, 0, LatitudeDirection.None), new LongitudeCoords(18, 8, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Tyresö", new CoordinateSet(new LatitudeCoords(59, 14, 0, LatitudeDirection.None), new LongitudeCoords(18, 18, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Trelleborg", new CoordinateSet(new LatitudeCoords(55, 22, 0, LatitudeDirection.None), new LongitudeCoords(13, 9, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Kållered", new CoordinateSet(new LatitudeCoords(57, 37, 0, LatitudeDirection.None), new LongitudeCoords(12, 3, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Bankeryd", new CoordinateSet(new LatitudeCoords(57, 51, 0, LatitudeDirection.None), new LongitudeCoords(14, 7, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Sweden", "Habo", new CoordinateSet(new LatitudeCoords(57, 55, 0, LatitudeDirection.None), new LongitudeCoords(14, 4, 0, LongitudeDirection.None))));

            // Norway, like the other countries below, gets ten or fewer entries. Latitudes and
            // longitudes east of the prime meridian pass LatitudeDirection.None and
            // LongitudeDirection.None, as in the Swedish block.
            _locations.Add(new CityLocation("Norway", "Oslo", new CoordinateSet(new LatitudeCoords(59, 55, 0, LatitudeDirection.None), new LongitudeCoords(10, 45, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Norway", "Bergen", new CoordinateSet(new LatitudeCoords(60, 24, 0, LatitudeDirection.None), new LongitudeCoords(5, 19, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Norway", "Trondheim", new CoordinateSet(new LatitudeCoords(63, 26, 0, LatitudeDirection.None), new LongitudeCoords(10, 24, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Norway", "Stavanger", new CoordinateSet(new LatitudeCoords(58, 58, 0, LatitudeDirection.None), new LongitudeCoords(5, 44, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Norway", "Drammen", new CoordinateSet(new LatitudeCoords(59, 45, 0, LatitudeDirection.None), new LongitudeCoords(10, 12, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Norway", "Fredrikstad", new CoordinateSet(new LatitudeCoords(59, 13, 0, LatitudeDirection.None), new LongitudeCoords(10, 56, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Norway", "Kristiansand", new CoordinateSet(new LatitudeCoords(58, 9, 0, LatitudeDirection.None), new LongitudeCoords(7, 59, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Norway", "Sandnes", new CoordinateSet(new LatitudeCoords(58, 51, 0, LatitudeDirection.None), new LongitudeCoords(5, 44, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Norway", "Tromsø", new CoordinateSet(new LatitudeCoords(69, 39, 0, LatitudeDirection.None), new LongitudeCoords(18, 57, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Norway", "Sarpsborg", new CoordinateSet(new LatitudeCoords(59, 17, 0, LatitudeDirection.None), new LongitudeCoords(11, 6, 0, LongitudeDirection.None))));

            _locations.Add(new CityLocation("Finland", "Helsinki", new CoordinateSet(new LatitudeCoords(60, 10, 0, LatitudeDirection.None), new LongitudeCoords(24, 56, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Finland", "Espoo", new CoordinateSet(new LatitudeCoords(60, 12, 0, LatitudeDirection.None), new LongitudeCoords(24, 39, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Finland", "Tampere", new CoordinateSet(new LatitudeCoords(61, 30, 0, LatitudeDirection.None), new LongitudeCoords(23, 47, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Finland", "Vantaa", new CoordinateSet(new LatitudeCoords(60, 18, 0, LatitudeDirection.None), new LongitudeCoords(25, 2, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Finland", "Turku", new CoordinateSet(new LatitudeCoords(60, 27, 0, LatitudeDirection.None), new LongitudeCoords(22, 16, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Finland", "Oulu", new CoordinateSet(new LatitudeCoords(65, 1, 0, LatitudeDirection.None), new LongitudeCoords(25, 28, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Finland", "Lahti", new CoordinateSet(new LatitudeCoords(60, 59, 0, LatitudeDirection.None), new LongitudeCoords(25, 40, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Finland", "Kuopio", new CoordinateSet(new LatitudeCoords(62, 54, 0, LatitudeDirection.None), new LongitudeCoords(27, 41, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Finland", "Jyväskylä", new CoordinateSet(new LatitudeCoords(62, 14, 0, LatitudeDirection.None), new LongitudeCoords(25, 44, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Finland", "Pori", new CoordinateSet(new LatitudeCoords(61, 29, 0, LatitudeDirection.None), new LongitudeCoords(21, 47, 0, LongitudeDirection.None))));

            // Cities west of the prime meridian pass LongitudeDirection.West. London needs it even
            // though its degree value is 0, because only the direction separates 0 degrees 7
            // minutes west from east.
            _locations.Add(new CityLocation("United Kingdom", "London", new CoordinateSet(new LatitudeCoords(51, 30, 0, LatitudeDirection.None), new LongitudeCoords(0, 7, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("United Kingdom", "Birmingham", new CoordinateSet(new LatitudeCoords(52, 28, 0, LatitudeDirection.None), new LongitudeCoords(1, 55, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("United Kingdom", "Glasgow", new CoordinateSet(new LatitudeCoords(55, 52, 0, LatitudeDirection.None), new LongitudeCoords(4, 15, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("United Kingdom", "Liverpool", new CoordinateSet(new LatitudeCoords(53, 25, 0, LatitudeDirection.None), new LongitudeCoords(2, 59, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("United Kingdom", "Leeds", new CoordinateSet(new LatitudeCoords(53, 48, 0, LatitudeDirection.None), new LongitudeCoords(1, 33, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("United Kingdom", "Sheffield", new CoordinateSet(new LatitudeCoords(53, 23, 0, LatitudeDirection.None), new LongitudeCoords(1, 28, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("United Kingdom", "Edinburgh", new CoordinateSet(new LatitudeCoords(55, 57, 0, LatitudeDirection.None), new LongitudeCoords(3, 12, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("United Kingdom", "Bristol", new CoordinateSet(new LatitudeCoords(51, 27, 0, LatitudeDirection.None), new LongitudeCoords(2, 35, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("United Kingdom", "Manchester", new CoordinateSet(new LatitudeCoords(53, 29, 0, LatitudeDirection.None), new LongitudeCoords(2, 14, 0, LongitudeDirection.West))));

            // The names are stored in the spelling the list shows, and Load matches the
            // constructor's name against these same strings. A caller must therefore pass
            // "København", in any letter case, to preselect it.
            _locations.Add(new CityLocation("Denmark", "København", new CoordinateSet(new LatitudeCoords(55, 40, 0, LatitudeDirection.None), new LongitudeCoords(12, 34, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Denmark", "Århus", new CoordinateSet(new LatitudeCoords(56, 9, 0, LatitudeDirection.None), new LongitudeCoords(10, 13, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Denmark", "Odense", new CoordinateSet(new LatitudeCoords(55, 24, 0, LatitudeDirection.None), new LongitudeCoords(10, 23, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Denmark", "Ålborg", new CoordinateSet(new LatitudeCoords(57, 3, 0, LatitudeDirection.None), new LongitudeCoords(9, 55, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Denmark", "Frederiksberg", new CoordinateSet(new LatitudeCoords(55, 41, 0, LatitudeDirection.None), new LongitudeCoords(12, 32, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Denmark", "Esbjerg", new CoordinateSet(new LatitudeCoords(55, 28, 0, LatitudeDirection.None), new LongitudeCoords(8, 27, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Denmark", "Randers", new CoordinateSet(new LatitudeCoords(56, 28, 0, LatitudeDirection.None), new LongitudeCoords(10, 3, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Denmark", "Kolding", new CoordinateSet(new LatitudeCoords(55, 29, 0, LatitudeDirection.None), new LongitudeCoords(9, 28, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Denmark", "Vejle", new CoordinateSet(new LatitudeCoords(55, 42, 0, LatitudeDirection.None), new LongitudeCoords(9, 32, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Denmark", "Horsens", new CoordinateSet(new LatitudeCoords(55, 52, 0, LatitudeDirection.None), new LongitudeCoords(9, 51, 0, LongitudeDirection.None))));

            _locations.Add(new CityLocation("Germany", "Berlin", new CoordinateSet(new LatitudeCoords(52, 31, 0, LatitudeDirection.None), new LongitudeCoords(13, 25, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Germany", "Hamburg", new CoordinateSet(new LatitudeCoords(53, 33, 0, LatitudeDirection.None), new LongitudeCoords(10, 0, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Germany", "München", new CoordinateSet(new LatitudeCoords(48, 8, 0, LatitudeDirection.None), new LongitudeCoords(11, 35, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Germany", "Köln", new CoordinateSet(new LatitudeCoords(50, 56, 0, LatitudeDirection.None), new LongitudeCoords(6, 57, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Germany", "Frankfurt am Main", new CoordinateSet(new LatitudeCoords(50, 7, 0, LatitudeDirection.None), new LongitudeCoords(8, 41, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Germany", "Essen", new CoordinateSet(new LatitudeCoords(51, 27, 0, LatitudeDirection.None), new LongitudeCoords(7, 1, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Germany", "Stuttgart", new CoordinateSet(new LatitudeCoords(48, 47, 0, LatitudeDirection.None), new LongitudeCoords(9, 11, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Germany", "Dortmund", new CoordinateSet(new LatitudeCoords(51, 31, 0, LatitudeDirection.None), new LongitudeCoords(7, 27, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Germany", "Düsseldorf", new CoordinateSet(new LatitudeCoords(51, 13, 0, LatitudeDirection.None), new LongitudeCoords(6, 47, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Germany", "Bremen", new CoordinateSet(new LatitudeCoords(53, 4, 0, LatitudeDirection.None), new LongitudeCoords(8, 48, 0, LongitudeDirection.None))));
        
            // France has cities on both sides of the prime meridian, so its direction argument
            // differs from entry to entry.
            _locations.Add(new CityLocation("France", "Paris", new CoordinateSet(new LatitudeCoords(48, 51, 0, LatitudeDirection.None), new LongitudeCoords(2, 21, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("France", "Marseille", new CoordinateSet(new LatitudeCoords(43, 18, 0, LatitudeDirection.None), new LongitudeCoords(5, 23, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("France", "Lyon", new CoordinateSet(new LatitudeCoords(45, 45, 0, LatitudeDirection.None), new LongitudeCoords(4, 51, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("France", "Toulouse", new CoordinateSet(new LatitudeCoords(43, 36, 0, LatitudeDirection.None), new LongitudeCoords(1, 27, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("France", "Nice", new CoordinateSet(new LatitudeCoords(43, 42, 0, LatitudeDirection.None), new LongitudeCoords(7, 16, 0, LongitudeDirection.None))));
            // Nantes and Bordeaux are the French entries that pass West. Toulouse, at 1 degree 27
            // minutes, and the other French cities pass None.
            _locations.Add(new CityLocation("France", "Nantes", new CoordinateSet(new LatitudeCoords(47, 13, 0, LatitudeDirection.None), new LongitudeCoords(1, 33, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("France", "Strasbourg", new CoordinateSet(new LatitudeCoords(48, 35, 0, LatitudeDirection.None), new LongitudeCoords(7, 45, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("France", "Montpellier", new CoordinateSet(new LatitudeCoords(43, 36, 0, LatitudeDirection.None), new LongitudeCoords(3, 53, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("France", "Bordeaux", new CoordinateSet(new LatitudeCoords(44, 50, 0, LatitudeDirection.None), new LongitudeCoords(0, 34, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("France", "Lille", new CoordinateSet(new LatitudeCoords(50, 38, 0, LatitudeDirection.None), new LongitudeCoords(3, 4, 0, LongitudeDirection.None))));

            // Madrid and Valencia pass West, while Barcelona, at 2 degrees 10 minutes, passes
            // None.
            _locations.Add(new CityLocation("Spain", "Madrid", new CoordinateSet(new LatitudeCoords(40, 25, 0, LatitudeDirection.None), new LongitudeCoords(3, 42, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("Spain", "Barcelona", new CoordinateSet(new LatitudeCoords(41, 23, 0, LatitudeDirection.None), new LongitudeCoords(2, 10, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Spain", "Valencia", new CoordinateSet(new LatitudeCoords(39, 28, 0, LatitudeDirection.None), new LongitudeCoords(0, 23, 0, LongitudeDirection.West))));

            // Every Portuguese and Irish entry lies west of the meridian, so every one of them
            // passes West.
            _locations.Add(new CityLocation("Portugal", "Lisbon", new CoordinateSet(new LatitudeCoords(38, 43, 0, LatitudeDirection.None), new LongitudeCoords(9, 8, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("Portugal", "Porto", new CoordinateSet(new LatitudeCoords(41, 9, 0, LatitudeDirection.None), new LongitudeCoords(8, 37, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("Portugal", "Amadora", new CoordinateSet(new LatitudeCoords(38, 45, 0, LatitudeDirection.None), new LongitudeCoords(9, 14, 0, LongitudeDirection.West))));
        
            _locations.Add(new CityLocation("Ireland", "Dublin", new CoordinateSet(new LatitudeCoords(53, 21, 0, LatitudeDirection.None), new LongitudeCoords(6, 16, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("Ireland", "Cork", new CoordinateSet(new LatitudeCoords(51, 54, 0, LatitudeDirection.None), new LongitudeCoords(8, 30, 0, LongitudeDirection.West))));
            _locations.Add(new CityLocation("Ireland", "Dún Laoghaire", new CoordinateSet(new LatitudeCoords(53, 18, 0, LatitudeDirection.None), new LongitudeCoords(6, 8, 0, LongitudeDirection.West))));

            // The country string "Czech Republic" contains a space and must still equal the
            // lstCountry text exactly for these three cities to appear.
            _locations.Add(new CityLocation("Czech Republic", "Praha", new CoordinateSet(new LatitudeCoords(50, 5, 0, LatitudeDirection.None), new LongitudeCoords(14, 25, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Czech Republic", "Brno", new CoordinateSet(new LatitudeCoords(49, 12, 0, LatitudeDirection.None), new LongitudeCoords(16, 36, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Czech Republic", "Ostrava", new CoordinateSet(new LatitudeCoords(49, 50, 0, LatitudeDirection.None), new LongitudeCoords(18, 17, 0, LongitudeDirection.None))));

            _locations.Add(new CityLocation("Italy", "Roma", new CoordinateSet(new LatitudeCoords(41, 54, 0, LatitudeDirection.None), new LongitudeCoords(12, 29, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Italy", "Milano", new CoordinateSet(new LatitudeCoords(45, 28, 0, LatitudeDirection.None), new LongitudeCoords(9, 11, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Italy", "Napoli", new CoordinateSet(new LatitudeCoords(40, 50, 0, LatitudeDirection.None), new LongitudeCoords(14, 15, 0, LongitudeDirection.None))));
        
            // Poland's last entries use Polish letters. The same string is what a caller must pass
            // to preselect them, so "Lodz" would fall back to Göteborg, while "łódź" in any case
            // would match.
            _locations.Add(new CityLocation("Poland", "Warsaw", new CoordinateSet(new LatitudeCoords(52, 14, 0, LatitudeDirection.None), new LongitudeCoords(21, 1, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Poland", "Łódź", new CoordinateSet(new LatitudeCoords(51, 45, 0, LatitudeDirection.None), new LongitudeCoords(19, 28, 0, LongitudeDirection.None))));
            _locations.Add(new CityLocation("Poland", "Kraków", new CoordinateSet(new LatitudeCoords(50, 5, 0, LatitudeDirection.None), new LongitudeCoords(19, 55, 0, LongitudeDirection.None))));
        }

        /// <summary>
        /// Returns the CityLocation stored with the currently selected city item. It is meant to be
        /// read after the dialog ends with OK, when Load or the user has selected a city.
        /// </summary>
        public CityLocation SelectedLocation
        {
            get
            {
                // Each city item is an ItemObject that carries its CityLocation in AuxObject, as
                // set in the country handler. With no item selected, the as-cast yields null and
                // this line throws a NullReferenceException.
                return (CityLocation)(lstCity.SelectedItem as ItemObject).AuxObject;
            }
        }

        /// <summary>
        /// Runs the base dialog's OK handling first, then marks the result as OK.
        /// </summary>
        protected override void OKButtonClicked()
        {
            base.OKButtonClicked();
            // Setting DialogResult is what the caller's ShowDialog returns; a modal form also
            // closes when it is set.
            this.DialogResult = DialogResult.OK;
            // Hide does not dispose the form, so the lists and SelectedLocation are still readable
            // after the dialog returns.
            this.Hide();
        }

        /// <summary>
        /// Rebuilds the city list for the newly selected country. Load's SelectedIndex assignment
        /// triggers it, and so does each user click; the city list then always holds only cities of
        /// the selected country.
        /// </summary>
        private void lstCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no country selected, SelectedItem is null and ToString throws; the catch
                // below logs it and leaves the city list as it was.
                string selectedCountry = lstCountry.SelectedItem.ToString();
                // The typed range variable casts each table element to CityLocation. The orderby
                // sorts by city name with the default string comparison, so Göteborg, Stockholm
                // and Malmö appear as Göteborg, Malmö and Stockholm.
                var matchingCities = from CityLocation l in _locations where l.Country == selectedCountry orderby l.City select l;

                // Clearing first keeps cities from a previously selected country from staying in
                // the list.
                lstCity.Items.Clear();
                foreach (CityLocation location in matchingCities)
                {
                    // Only cities whose Country equals the selected text are added, the same
                    // filter as the query's where clause.
                    if (location.Country == selectedCountry)
                    {
                        // The display text is the city name, and the whole CityLocation travels
                        // along as the item's AuxObject. SelectedLocation and the city handler
                        // read it back from there.
                        lstCity.Items.Add(new ItemObject(0, location.City, location));
                    }
                }

                // Selects the first city alphabetically, which raises the city handler and
                // refreshes the labels. If the country has no cities, this index is out of range;
                // the throw is caught and logged, and the labels keep their old text.
                lstCity.SelectedIndex = 0;
            }
            catch (Exception ex) 
            { 
                // Failures are only logged; the dialog stays open with whatever the lists held.
                ErrHandler.Instance.LogError("An error occured when changing country", ex); 
            }
        }

        /// <summary>
        /// Shows the chosen city's name and coordinates each time the city selection changes,
        /// whether by the user, the country handler or Load.
        /// </summary>
        private void lstCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reads the CityLocation that the country handler stored on the item. When no item
                // is selected, the cast yields null, the next line throws, and the catch logs it
                // with the labels unchanged.
                CityLocation location = (CityLocation)(lstCity.SelectedItem as ItemObject).AuxObject;

                // Example: selecting Malmö under Sweden shows "Malmö, Sweden".
                lblSelectedLocation.Text = location.City + ", " + location.Country;
                // The coordinate label shows whatever CityLocation.ToString produces for this
                // entry.
                lblCoordinates.Text = location.ToString();
            }
            catch (Exception ex) 
            { 
                // Errors are logged and not rethrown, so a bad selection never closes the dialog.
                ErrHandler.Instance.LogError("An error occured when changing city", ex); 
            }
        }
    }

}
