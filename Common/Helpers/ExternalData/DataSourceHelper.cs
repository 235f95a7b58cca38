/*
 * Turns a generic data source into its typed subclass, so that kind-specific code can run on it.
 * The kind is chosen first by TypeName and, for flat-file and Telldus sources, also by SourceType.
 * The new, empty instance is then filled from the original through CopyTo. A null result from the
 * switch means the original is handed back unchanged.
 */
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DataSources.EventDriven;
using WelreRel.Common.Entities.DataSources.FlatFiles;
using WelreRel.Common.Entities.DataSources.ValueInjected;
using WelreRel.Common.Entities.DataSources.Xml;

namespace WelreRel.Common.Helpers.ExternalData
{
    public static class DataSourceHelper
    {
        /// <summary>
        /// Returns the typed kind of a data source, chosen by TypeName and SourceType, holding a
        /// copy of its data (InternalParamStore and the other references are shared). A source
        /// of no known kind is returned as it is.
        /// </summary>
        public static DataSource GetTypedDataSource(DataSource ds)
        {
            DataSource typed = null;

            // TypeName is matched exactly, with case. A name that is unknown or null matches no
            // case and leaves typed null.
            switch (ds.TypeName)
            {
                case "RSSFeed_TemperaturNu":
                    typed = new TemperaturNuXmlDataSource();
                    break;

                case "FlatFile_Simple":
                    // For example, TypeName FlatFile_Simple with SourceType TelldusRawEvent
                    // matches neither case here, so typed stays null and ds itself is returned.
                    switch (ds.SourceType)
                    {
                        case DataSourceType.FlatFileCharacterSeparated:
                            typed = new CharSeparatedFlatFileDataSource();
                            break;
                        case DataSourceType.FlatFileFixedFieldSize:
                            typed = new PositionBasedFlatFileDataSource();
                            break;
                    }
                    break;

                case "XmlFile_Simple":
                    typed = new StandardXmlDataSource();
                    break;

                case "Telldus":
                    switch (ds.SourceType)
                    {
                        case DataSourceType.TelldusDeviceEvent:
                            typed = new TelldusDeviceEventDataSource();
                            break;
                        case DataSourceType.TelldusRawEvent:
                            typed = new TelldusRawEventDataSource();
                            break;
                        case DataSourceType.TelldusSensorEvent:
                            typed = new TelldusSensorEventDataSource();
                            break;
                    }
                    break;

                case "ValueInjected":
                    typed = new ValueInjectedDataSource();
                    break;
            }

            // When nothing matched, the caller gets back the very object it passed in, not a copy.
            if (typed == null)
            {
                return ds;
            }
            // After this step the caller holds a second object. Edits to its own fields leave ds
            // unchanged, but references it shares with ds, such as InternalParamStore, are the
            // same objects in both.
            ds.CopyTo(typed);
            return typed;
        }
    }
}
