using System;
using System.IO;
using System.Windows.Forms;
using WelreRel.Common.Entities;
using WelreRel.Common.Factories;
using System.Collections.Generic;
using WelreRel.Common.CentralHub.Entities;
using WelreRel.Common.Entities.Monitoring;
using DeviceTypes = WelreRel.Common.Entities.DeviceTypes;

namespace WelreRel.Client.GUI
{
	/// <summary>
	/// Helper a set of static functions
	/// </summary>
	internal static class Helper
	{
        /// <summary>
        /// Deep clones an object, the object must be serializable
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static object DeepClone(object obj)
        {
            // Returns null when obj is null only if the formatter accepts a null graph; otherwise
            // every type in the object graph must be marked serializable or Serialize throws.
            object objResult = null;
            using (MemoryStream ms = new MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(ms, obj);
                // Rewind so Deserialize reads from the start of what was just written; without it
                // the stream is at its end and deserialization fails.
                ms.Position = 0;
                objResult = bf.Deserialize(ms);
            }
            return objResult;
        }

        /// <summary>
        /// Compares if two dates are the same day
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <returns></returns>
        public static bool IsSameDay(DateTime d1, DateTime d2)
        {
            // Compares calendar parts only, so 23:59 and 00:01 on the same date match, but the
            // Kind of each value is ignored and no time-zone conversion is done.
            if (d1.Year == d2.Year &&
                d1.Month == d2.Month &&
                d1.Day == d2.Day)
            {
                return true;
            }

            return false;
        }       

        /// <summary>
        /// Compares if version1 is equl to or greater
        /// than minVersion
        /// </summary>
        /// <param name="compareVersion">Compare this version with minVersion</param>
        /// <param name="minVersion"></param>
        /// <returns></returns>
        public static bool VersionOK(string compareVersion, string minVersion)
        {
            // Both strings must hold two to four numeric components; null, empty or malformed
            // input makes the Version constructor throw instead of returning false.
            Version versionToTest = new Version(compareVersion);
            Version currentVersion = new Version(minVersion);
            // Missing components compare as lower, so "1.2" is less than "1.2.0" and
            // VersionOK("1.2", "1.2.0") is false.
            if (versionToTest >= currentVersion)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void CreateWelreRelApplicationDataSubfolder()
        {
            // The common application data folder is shared by all users of the machine, so both
            // methods below must build the same path.
            string appFolderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            char sep = Path.DirectorySeparatorChar;
            // CreateDirectory does nothing if the folder already exists, so calling this on every
            // start is harmless.
            Directory.CreateDirectory(appFolderPath + sep + "WelreRel");
        }

        public static string GetWelreRelApplicationDataSubfolderPath()
        {
            string appFolderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            char sep = Path.DirectorySeparatorChar;
            // Must stay identical to the path created in CreateWelreRelApplicationDataSubfolder.
            return appFolderPath + sep + "WelreRel";
        }       

        /// <summary>
        /// Returns a string that is user friendly String representation of a DeviceTypeCategory enum value
        /// </summary>
        /// <param name="dtc">The DeviceTypeCategory to get the string representation for</param>
        /// <returns></returns>
        public static string GetFormattedDeviceTypeCategoryString(DeviceTypeCategory dtc)
        {
            ClientSettings cs = ClientSettings.Instance;

            switch (dtc)
            {
                case DeviceTypeCategory.Bell:
                    return cs.GetLanguageString("lblCategoryBell");
                
                case DeviceTypeCategory.CodeSwitch:
                    return cs.GetLanguageString("lblCategoryCodeSwitch");

                case DeviceTypeCategory.SelfLearningDimmer:
                    return cs.GetLanguageString("lblCategorySelfLearningDimmer");

                case DeviceTypeCategory.SelfLearningRelay:
                    return cs.GetLanguageString("lblCategorySelfLearningRelay");

                // Any category not listed, including ones added later to the enum, shows the
                // generic unknown text rather than throwing.
                default:
                    return cs.GetLanguageString("globalUnknown");
            }
        }

        /// <summary>
        /// Gets the default DataSource Value Mapping for a specified device type category as
        /// a List of MappingKeyValuePair instances.
        /// </summary>
        /// <param name="dtc">The device type category to get the default value mappings for</param>
        /// <returns></returns>
        public static List<MappingKeyValuePair> GetDefaultDataSourceValueMapping(DeviceTypeCategory dtc)
        {
            ClientSettings cs = ClientSettings.Instance;
            List<MappingKeyValuePair> mappingList = new List<MappingKeyValuePair>();
            // This first instance is never added; each case that adds entries creates its own
            // instance so the list never holds the same object twice.
            MappingKeyValuePair mapping = new MappingKeyValuePair();

            switch (dtc)
            {
                // Bell, dimmer and unlisted categories get an empty list, not null, so callers can
                // iterate without a check.
                case DeviceTypeCategory.Bell:
                    break;

                case DeviceTypeCategory.CodeSwitch:
                case DeviceTypeCategory.SelfLearningRelay:
                    mapping = new MappingKeyValuePair();
                    // Keys are the enum names of DeviceFeature, so renaming those enum members
                    // changes the stored mapping keys.
                    mapping.Key = DeviceFeature.StateOn.ToString();
                    mapping.Value = cs.GetLanguageString("globalOn");
                    mappingList.Add(mapping);

                    mapping = new MappingKeyValuePair();
                    mapping.Key = DeviceFeature.StateOff.ToString();
                    mapping.Value = cs.GetLanguageString("globalOff");
                    mappingList.Add(mapping);
                    break;

                case DeviceTypeCategory.SelfLearningDimmer:
                    break;

                default:
                    break;
            }

            return mappingList;
        }

        /// <summary>
        /// Checks if the device type supports editing the configuration.
        /// Added mostly to disable the editing button for Brateck and Ikea devices
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool IsDeviceTypeConfigSupported(DeviceType dt)
        {
            // A null device type counts as not configurable rather than throwing.
            if (dt == null)
            {
                return false;
            }

            bool result = true;

            // The lookup result may match none of the listed types, in which case configuration
            // stays supported.
            DeviceTypes.DeviceTypeDefined deviceTypeDefined = DeviceTypeFactory.GetDefinedDeviceTypeByDeviceType(dt);

            if (deviceTypeDefined is DeviceTypes.BrateckCodeSwitch)
            {
                result = false;
            }
            else if (deviceTypeDefined is DeviceTypes.IkeaSelfLearning)
            {
                result = false;
            }
            else if (deviceTypeDefined is DeviceTypes.YidongCodeSwitch)
            {
                result = false;
            }
            else if (deviceTypeDefined is DeviceTypes.SilvanchipSelfLearning)
            {
                result = false;
            }
            else if (deviceTypeDefined is DeviceTypes.HastaSelfLearning)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Gets the data source status as an eDataSourceValueType by analyzing DataSource and
        /// DataSourceValue instances, additionally mappes strings to statusText and additionalStatusText (OUT)
        /// </summary>
        /// <param name="ds">The Datasource to check status$ for</param>
        /// <param name="statusText">Status of the DataSource as a string</param>
        /// <param name="additionalStatusText">Additional information on the status (the second line in the datasource panel control)</param>
        /// <returns></returns>
        public static eDataSourceValueType GetDataSourceStatus(DataSource ds, out string statusText, out string additionalStatusText)
        {
            ClientSettings cs = ClientSettings.Instance;
            eDataSourceValueType result = eDataSourceValueType.Bad;
            statusText = "";
            additionalStatusText = "";

            // The checks run in priority order: disabled, then a used value, then only a last
            // value, then the collect status.
            if (!ds.Enabled)
            {
                result = eDataSourceValueType.Disabled;
                statusText = cs.GetLanguageString("lblDataSourceStatusDisabledDescription");
            }
            else if (ds.UsedValue != null)
            {
                // The used value's status is taken first; if that value is the failure value it is
                // overridden below.
                result = GetDataSourceValueStatus(ds.UsedValueStatus, out statusText);

                if (ds.UsedValue.IsFailureValue)
                {
                    // When the failure value is in use, the text explains why the last value was
                    // rejected, when there is one.
                    if (ds.LastValue != null)
                    {
                        result = GetDataSourceValueStatus(ds.LastValueStatus, out statusText);
                        statusText = string.Format(cs.GetLanguageString("lblDataSourceStatusLastValueInvalid"), GetFormattedValueAndUnit(ds, ds.LastValue)) + ": " + statusText;
                    }
                    // Forced to Bad whatever the last value's status was, so the panel always
                    // flags that the failure value is shown.
                    result = eDataSourceValueType.Bad;
                    additionalStatusText = string.Format(cs.GetLanguageString("lblDataSourceStatusFailureValueShort"), ds.FailureValue);
                }
            }
            else if (ds.LastValue != null)
            {
                // Called only to fill statusText; the result is overwritten on the next line
                // because a last value with no used value is always Bad.
                result = GetDataSourceValueStatus(ds.LastValueStatus, out statusText);
                result = eDataSourceValueType.Bad;
                statusText = string.Format(cs.GetLanguageString("lblDataSourceStatusLastValueInvalid"), GetFormattedValueAndUnit(ds, ds.LastValue)) + ": " + statusText;
                additionalStatusText = string.Format(cs.GetLanguageString("lblDataSourceStatusFailureValueShort"), ds.FailureValue);
            }
            else
            {
                // With neither a used nor a last value, only the collect status is left to explain
                // the state.
                if (ds.Status == DataSourceStatus.CollectFailure)
                {
                    result = eDataSourceValueType.Bad;
                    statusText = cs.GetLanguageString("lblDataSourceStatusFailureCollect");
                }
                else if(ds.Status == DataSourceStatus.CollectException)
                {
                    result = eDataSourceValueType.Bad;
                    statusText = cs.GetLanguageString("lblDataSourceStatusExceptionCollect");
                }
                else
                {
                    result = eDataSourceValueType.Unknown;
                    statusText = "";
                }
            }

            // A good used value may still stand in for a newer invalid reading; if the last value
            // is not Good the state drops to Degraded.
            if(result == eDataSourceValueType.Good && ds.LastValue != null)
            {
                string dataStatusText = "";
                // This overwrites result, so a Good used value paired with a Good last value stays
                // Good, and anything else is Degraded below.
                result = GetDataSourceValueStatus(ds.LastValueStatus, out dataStatusText);
                if (result != eDataSourceValueType.Good)
                {                    
                    result = eDataSourceValueType.Degraded;
                    statusText = string.Format(cs.GetLanguageString("lblDataSourceStatusLastValueInvalid"), GetFormattedValueAndUnit(ds, ds.LastValue)) + ": " + dataStatusText;
                    additionalStatusText = cs.GetLanguageString("lblDataSourceStatusUsingLastValid");
                }
            }

            return result;
        }       

        /// <summary>
        /// Gets the result of a DataSourceValueStatus as an eDataSourceValueType and as a string value
        /// </summary>
        /// <param name="dsvStatus">The DataSourceValue status to get the eDataSourceValue from</param>
        /// <param name="statusText">The status text (OUT)</param>
        /// <returns></returns>
        private static eDataSourceValueType GetDataSourceValueStatus(DataSourceValueStatus dsvStatus, out string statusText)
        {
            ClientSettings cs = ClientSettings.Instance;
            eDataSourceValueType result = eDataSourceValueType.Unknown;
            statusText = "";
            switch (dsvStatus)
            {
                // Good yields an empty status text; only the Bad states carry a message.
                case DataSourceValueStatus.Good:
                    result = eDataSourceValueType.Good;
                    break;
               

                case DataSourceValueStatus.ErrorParsing:
                    result = eDataSourceValueType.Bad;
                    statusText = cs.GetLanguageString("lblDataSourceStatusErrorParsing");
                    break;

                case DataSourceValueStatus.ExceptionEval:
                    result = eDataSourceValueType.Bad;
                    statusText = cs.GetLanguageString("lblDataSourceStatusExceptionEval");
                    break;

                case DataSourceValueStatus.Expired:
                    result = eDataSourceValueType.Bad;
                    statusText = cs.GetLanguageString("lblDataSourceStatusExpired");
                    break;

                case DataSourceValueStatus.NotCollected:
                    result = eDataSourceValueType.Bad;
                    statusText = cs.GetLanguageString("lblDataSourceStatusNotCollected");
                    break;

                case DataSourceValueStatus.NoValueStored:
                    result = eDataSourceValueType.Bad;
                    statusText = cs.GetLanguageString("lblDataSourceStatusNoValueStored");
                    break;

                case DataSourceValueStatus.OutOfRange:
                    result = eDataSourceValueType.Bad;
                    statusText = cs.GetLanguageString("lblDataSourceStatusOutOfRange");
                    break;

                // Unknown and any unlisted status both give Unknown with an empty text.
                case DataSourceValueStatus.Unknown:
                default:
                    result = eDataSourceValueType.Unknown;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Gets a Scenario's name, if the scenario is the built in auto schedule or built in manual schedule,
        /// then a translated value is returned, otherwise the scenario name is returned
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string GetTranslatedScenarioName(Scenario s)
        {
            string result = "";
            ClientSettings cs = ClientSettings.Instance;
            // IDs 1 and 2 are the built-in scenarios and are shown translated; every other
            // scenario shows its stored name.
            switch (s.ID)
            {
                case 1:
                    result = cs.GetLanguageString("scenarioAllAuto");
                    break;

                case 2:
                    result = cs.GetLanguageString("scenarioAllManual");
                    break;

                default:
                    result = s.Name;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Gets a value as a formatted string value plus the engineering unit of the value source
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dsv"></param>
        /// <returns></returns>
        public static string GetFormattedValueAndUnit(DataSource ds, DataSourceValue dsv)
        {
            if (dsv == null)
            {
                // "..." stands for "no value yet" in the UI instead of an empty string or an
                // exception.
                return "...";
            }
            return GetFormattedValueAndUnit(ds, dsv.Value);
        }

        /// <summary>
        /// Gets a value as a formatted string value plus the engineering unit of the value source
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetFormattedValueAndUnit(DataSource ds, string value)
        {            
            if (ds == null)
            {
                return "...";
            }
            // One decimal place is the default when the data source stores no DecimalPlaces
            // parameter.
            int decimals = ds.InternalParamStore.GetIntParamValue("DecimalPlaces", 1);
            // The unit is appended after a space even when EngineeringUnit is empty, which leaves
            // a trailing space.
            return GetFormattedValue(value, decimals) + " " + ds.EngineeringUnit;           
        }

        /// <summary>
        /// Gets a value as a formatted string value using the decimal places of the value source
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetFormattedValue(DataSource ds, string value)
        {
            if (ds == null)
            {
                return "...";
            }
            int decimals = ds.InternalParamStore.GetIntParamValue("DecimalPlaces", 1);
            return GetFormattedValue(value, decimals);
        }

        /// <summary>
        /// Gets a value as a formatted string value
        /// </summary>
        /// <param name="value">The value to format</param>
        /// <param name="numDecimals">The number of decimals the value should be formatted to</param>
        /// <returns></returns>
        public static string GetFormattedValue(string value, int numDecimals)
        {   
            string stringValue = "";
            // The group separator is always in the format, so 12345.678 with 2 decimals becomes
            // "12,345.68" in en-US or "12 345,68" in sv-SE, depending on the current culture.
            string formatString = "#,##0";
            double doubleValue = 0;
            // Zero or negative decimals give "#,##0", which rounds to a whole number.
            if (numDecimals > 0)
            {
                formatString += ".";
            }
            for (int i = 0; i < numDecimals; i++)
            {
                formatString += "0";
            }

            if (DoubleTryParseMultiCulture(value, out doubleValue))
            {
                stringValue = doubleValue.ToString(formatString);
            }
            else
            {
                // Text that cannot be parsed as a number is returned unchanged, so non-numeric
                // values such as states still display.
                stringValue = value;
            }

            return stringValue;
        }       

        /// <summary>
        /// Parses a string into a double value using swedish, us and local cultures
        /// </summary>
        /// <param name="value">The value to parse</param>
        /// <param name="dblValue">The double representation (if value was successfully parsed)</param>
        /// <returns></returns>
        public static bool DoubleTryParseMultiCulture(this string value, out double dblValue)
        {            
            bool parseOk = false;
            dblValue = 0;
            // Order matters: Swedish is tried first, so "1,5" parses as 1.5; en-US would instead
            // read the comma as a group separator and give 15.
            System.Globalization.NumberFormatInfo numFormat = System.Globalization.CultureInfo.CreateSpecificCulture("sv-se").NumberFormat;
            parseOk = Double.TryParse(value, System.Globalization.NumberStyles.Number, numFormat, out dblValue);
            if (!parseOk)
            {
                // Reached only when the Swedish parse fails, e.g. for "1,234.5", which en-US reads
                // as 1234.5.
                numFormat = new System.Globalization.CultureInfo("en-US").NumberFormat;
                parseOk = Double.TryParse(value, System.Globalization.NumberStyles.Number, numFormat, out dblValue);
            }

            if (!parseOk)
            {
                // The current culture is the last fallback; null or empty input fails all three
                // and returns false with dblValue 0.
                numFormat = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
                parseOk = Double.TryParse(value, System.Globalization.NumberStyles.Number, numFormat, out dblValue);
            }
            return parseOk;
        }

        public static bool DoubleTryParseUSCulture(string value, out double dblValue)
        {
            bool parseOk = false;
            // Only en-US rules apply, so "1,5" parses as 15 here, not as 1.5.
            System.Globalization.NumberFormatInfo numFormat = new System.Globalization.CultureInfo("en-US").NumberFormat;
            if (Double.TryParse(value, System.Globalization.NumberStyles.Number, numFormat, out dblValue))
            {
                parseOk = true;
            }
            return parseOk;
        }

        /// <summary>
        /// Gets a timespan as a localized string value, [0] years, [0] days or [0] hours. The value is rounded down.
        /// </summary>
        /// <param name="ts">The timespan to get a string representation for</param>
        /// <returns></returns>
        public static string GetTimeSpanAsLocalizedString(TimeSpan ts)
        {
            ClientSettings cs = ClientSettings.Instance;
            string result = "";
            int value = 0;

            // Years are counted as 365 days, so a 730-day span shows "2" years and leap days are
            // ignored.
            if (ts.TotalDays >= 365)
            {
                value = (int)(ts.TotalDays / 365);
                result = value.ToString() + " " + cs.GetLanguageString("globalYears");
            }
            else if (ts.TotalHours >= 48)
            {
                value = (int)ts.TotalDays;
                result = value.ToString() + " " + cs.GetLanguageString("globalDays");
            }
            else
            {
                // The cast truncates toward zero, so 90 minutes shows "1" hour and a negative span
                // shows a negative or zero count.
                value = (int)ts.TotalHours;
                result = value.ToString() + " " + cs.GetLanguageString("globalHours");
            }

            return result;
        }

        /// <summary>
        /// Converts a boolean value to a 0, 1 string representation
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string BooleanToString(bool value)
        {
            if (value)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Converts from a 0,1 string representation into a boolean value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool StringToBoolean(string value)
        {
            // Only the exact string "1" is true; "true", " 1", null and any other text give false.
            if (value == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a localized string represenation of a RegistrationStatus enum value
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string WelreRelLiveRegistrationStatus(RegistrationStatus status)
        {
            ClientSettings cs = ClientSettings.Instance;
            string result = "";

            switch (status)
            {
                case RegistrationStatus.FailureExpired:
                    result += cs.GetLanguageString("lblLiveServiceNotInUse");
                    result += " " + cs.GetLanguageString("lblLiveLicenseExpired");
                    break;

                case RegistrationStatus.FailureInvalidCentralHubLicense:
                    result += cs.GetLanguageString("lblLiveServiceNotInUse");
                    result += " " + cs.GetLanguageString("lblLiveLicenseInvalid");
                    break;

                case RegistrationStatus.Success:
                    result += cs.GetLanguageString("lblLiveServiceActive");
                    break;

                case RegistrationStatus.FailureInUse:
                    result += cs.GetLanguageString("lblLiveServiceNotInUse");
                    result += " " + cs.GetLanguageString("lblLiveIDInUse");
                    break;

                case RegistrationStatus.FailureNotFound:
                    result += cs.GetLanguageString("lblLiveServiceNotInUse");
                    result += " " + cs.GetLanguageString("lblLiveIDInvalid");
                    break;

                // Unknown, not assigned and any status added later share the generic message,
                // which includes the enum name.
                case RegistrationStatus.Unknown:
                case RegistrationStatus.FailureNotAssigned:          
                default:
                    result += cs.GetLanguageString("lblLiveServiceNotInUse");
                    result += " " + string.Format(cs.GetLanguageString("lblLiveIDNotWorking"), status.ToString());
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gets a list of key value pair items from a raw string received
        /// as part of a raw events using a set separator and value separator
        /// </summary>
        /// <param name="rawString"></param>
        /// <param name="keyValueSetSeparator"></param>
        /// <param name="keyValueSeparator"></param>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> GetRawEventKeyValuePairs(string rawString, string keyValueSetSeparator, string keyValueSeparator)
        {
            List<KeyValuePair<string, string>> kvpList = new List<KeyValuePair<string, string>>();
            // StringSplitOptions.None keeps empty segments, which are dropped by the length check
            // below; a null rawString throws here.
            string[] kvps = rawString.Split(new string[]{ keyValueSetSeparator }, StringSplitOptions.None);
            for (int i = 0; i < kvps.Length; i++)
            {
                if (kvps[i].Trim().Length > 0)
                {
                    string[] kvpPair = kvps[i].Split(new string[] { keyValueSeparator }, StringSplitOptions.None);
                    // A segment without the value separator is skipped, so a lone word is never
                    // turned into a key with an empty value.
                    if (kvpPair.Length > 1) //could have been "some:value:with:inner:colon"
                    {
                        if (kvpPair[0].Trim().Length > 0)
                        {
                            string tempValueWordAssembly = "";
                            // Extra pieces are joined without the separator, so "time:12:30" with
                            // ":" becomes key "time" and value "1230".
                            for (int valIdx = 1; valIdx < kvpPair.Length; valIdx++)
                            {
                                tempValueWordAssembly += kvpPair[valIdx];
                            }
                            // Only the key is trimmed; the value keeps its spacing, and a repeated
                            // key is added again rather than replaced.
                            kvpList.Add(new KeyValuePair<string, string>(kvpPair[0].Trim(), tempValueWordAssembly));
                        }
                    }
                }
            }
            return kvpList;
        }

        /// <summary>
        /// Gets the formatted rawEvent string nicely by parsing
        /// the string as key value pairs sepearted by ";" into key : value
        /// seperated by |
        /// </summary>
        /// <param name="rawString"></param>
        /// <param name="keyValueSetSeparator"></param>
        /// <param name="keyValueSeparator"></param>
        /// <returns></returns>
        public static string GetFormattedRawEvent(string rawString, string keyValueSetSeparator, string keyValueSeparator)
        {            
            // If no pair parses, the raw string is returned as it is.
            string returnString = rawString;
            List<KeyValuePair<string, string>> kvpList = GetRawEventKeyValuePairs(rawString, keyValueSetSeparator, keyValueSeparator);

            //if we have at least 1 item, parse and build the new string            
            if (kvpList.Count > 0)
            {
                // Each key and value is title-cased with the current culture, so "temp: 21.5c"
                // becomes "Temp: 21.5C".
                returnString = ToFirstUpper(kvpList[0].Key.Trim()) + ": " + ToFirstUpper(kvpList[0].Value.Trim());

                for (int i = 1; i < kvpList.Count; i++)
                {
                    returnString += " | " + ToFirstUpper(kvpList[i].Key.Trim()) + ": " + ToFirstUpper(kvpList[i].Value.Trim());
                }
            }

            return returnString;
        }

        /// <summary>
        /// Parses a list of key valur pair items and removes all items that has a specific key
        /// </summary>
        /// <param name="keyValueList"></param>
        /// <param name="keyToRemove"></param>
        /// <returns></returns>
        private static List<KeyValuePair<string, string>> RemoveKeyValueFromList(List<KeyValuePair<string, string>> keyValueList, string keyToRemove)
        {
            List<KeyValuePair<string, string>> kvpList = new List<KeyValuePair<string, string>>();

            foreach (KeyValuePair<string, string> kvp in keyValueList)
            {
                // Keys are trimmed and lowered before comparison, but keyToRemove is not, so it
                // must already be given in lower case to match.
                if (kvp.Key.Trim().ToLower() != keyToRemove)
                {
                    kvpList.Add(kvp);
                }
            }

            return kvpList;
        }

        /// <summary>
        /// Gets possible ID key valur item from a raw event string that uses a specified
        /// key value set and value separator
        /// </summary>
        /// <param name="rawString"></param>
        /// <param name="keyValueSetSeparator"></param>
        /// <param name="keyValueSeparator"></param>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> GetRawEventDefaultIDKeys(string rawString, string keyValueSetSeparator, string keyValueSeparator)
        {
            List<KeyValuePair<string, string>> kvpList = new List<KeyValuePair<string, string>>();

            foreach (KeyValuePair<string, string> kvp in GetRawEventKeyValuePairs(rawString, keyValueSetSeparator, keyValueSeparator))
            {
                // Matching ignores case and surrounding spaces; entries keep their original key
                // and value text.
                string key = kvp.Key.Trim().ToLower();
                if (key == "class" || 
                    key == "protocol" || 
                    key == "model" || 
                    key == "type" || 
                    key == "id" || 
                    key == "address")                    
                {
                    kvpList.Add(kvp);
                }
            }

            return kvpList;
        }

        /// <summary>
        /// Gets the value key name of a key value pair from the last key value pair of a raw event string that uses a specified
        /// key value set and value separator. It is assumed that the last key value pair is the value key, e.g. "data=value".
        /// The function would then return "data" from such a string.
        /// </summary>
        /// <param name="rawString"></param>
        /// <param name="keyValueSetSeparator"></param>
        /// <param name="keyValueSeparator"></param>
        /// <returns></returns>
        public static string GetRawEventDefaultValueKeyName(string rawString, string keyValueSetSeparator, string keyValueSeparator)
        {            
            string keyName = "";
            List<KeyValuePair<string, string>> kvpList = GetRawEventKeyValuePairs(rawString, keyValueSetSeparator, keyValueSeparator);
            if (kvpList.Count > 0)
            {
                // The last parsed pair is used, so a trailing segment without a separator is
                // ignored and the pair before it is taken.
                keyName = kvpList[kvpList.Count - 1].Key;
            }
            return keyName;
        }

        /// <summary>
        /// Gets the value of the "Type" key of a raw event string that uses a speciied
        /// key value set and value separator
        /// </summary>
        /// <param name="rawString"></param>
        /// <param name="keyValueSetSeparator"></param>
        /// <param name="keyValueSeparator"></param>
        /// <returns></returns>
        public static string GetRawEventType(string rawString, string keyValueSetSeparator, string keyValueSeparator)
        {            
            string type = "";
            foreach (KeyValuePair<string, string> kvp in GetRawEventKeyValuePairs(rawString, keyValueSetSeparator, keyValueSeparator))
            {
                // Every matching key is visited, so when "type" appears more than once the last
                // one wins.
                if (kvp.Key.Trim().ToLower() == "type")
                {
                    // The returned type is trimmed and lowered, so callers compare against
                    // lower-case names.
                    type = kvp.Value.Trim().ToLower();
                }
            }
            return type;
        }

        /// <summary>
        /// Gets a friendly name of a given SensorType as a localized string value
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetFormattedSensorEventTypeString(SensorType type)
        {
            string value = "";
            ClientSettings cs = ClientSettings.Instance;

            switch (type)
            {
                case SensorType.Temperature:
                    value = cs.GetLanguageString("lblTemperature");
                    break;
                case SensorType.Humidity:
                    value = cs.GetLanguageString("lblHumidity");
                    break;
                case SensorType.Unknown:
                case SensorType.Misc: 
                default:
                    // Misc, Unknown and any unlisted type show the enum name in brackets so they
                    // can still be told apart.
                    value = cs.GetLanguageString("lblUnknownType") + " (" + type.ToString() + ")";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Converts a string to upper case only in the first letter of each word
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToFirstUpper(string str)
        {
            // ToTitleCase leaves words written entirely in upper case as they are and lowers the
            // rest of each mixed word, e.g. "hELLO" becomes "Hello".
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(str); ;
        }

        /// <summary>
        /// Checks if rule has already been added to the rule set rules section
        /// </summary>
        /// <param name="ruleSet">The rule set to check</param>
        /// <param name="rule">The rule to check if it is already added</param>
        /// <returns></returns>
        public static bool IsRuleInRuleSet(EntityRuleSet ruleSet, EntityRule rule)
        {
            bool result = false;

            if (ruleSet != null)
            {
                // Membership is by ID only; a null rule throws once the rule set has at least one
                // rule.
                foreach (EntityRule r in ruleSet.Rules)
                {
                    if (r.ID == rule.ID)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if device is already added to the device list
        /// </summary>
        /// <param name="deviceList">The device list to check</param>
        /// <param name="device">The rdevice to check if it is already added</param>
        /// <returns></returns>
        public static bool IsDeviceInDeviceList(Device[] deviceList, Device device)
        {
            bool result = false;

            if (deviceList != null)
            {
                // Matching by ID lets a different instance of the same device count as present; a
                // null device throws here.
                foreach (Device d in deviceList)
                {
                    if (d.ID == device.ID)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if system mode is already added to the system mode list
        /// </summary>
        /// <param name="modeList">The system mode list to check</param>
        /// <param name="mode">The system mode to check if it is already added</param>
        /// <returns></returns>
        public static bool IsSystemModeInSystemModeList(ScheduleMode[] modeList, ScheduleMode mode)
        {
            bool result = false;

            if (modeList != null)
            {
                // Matching is by ID, not by reference; a null mode throws once the list is
                // non-empty.
                foreach (ScheduleMode m in modeList)
                {
                    if (m.ID == mode.ID)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if group schedule is already added to the group schedule list <summary>
        public static bool IsGroupScheduleInGroupScheduleList(GroupSchedule[] schedList, GroupSchedule sched)
        {
            bool result = false;

            if (schedList != null)
            {
                // Matching is by ID, not by reference; a null schedule throws once the list is
                // non-empty.
                foreach (GroupSchedule s in schedList)
                {
                    if (s.ID == sched.ID)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if schedule is already added to schedule list
        /// </summary>
        /// <param name="schedList"></param>
        /// <param name="sched"></param>
        /// <returns></returns>
        public static bool IsScheduleInScheduleList(Schedule[] schedList, Schedule sched)
        {
            bool result = false;

            if (schedList != null)
            {
                // Matching is by ID, not by reference; a null schedule throws once the list is
                // non-empty.
                foreach (Schedule s in schedList)
                {
                    if (s.ID == sched.ID)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }
    } //class
}//namespace
