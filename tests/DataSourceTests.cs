using System;
using System.Collections.Generic;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DataSources.EventDriven;
using WelreRel.Common.Entities.DataSources.FlatFiles;
using WelreRel.Common.Entities.DataSources.ValueInjected;
using WelreRel.Common.Entities.DataSources.Xml;
using WelreRel.Common.Entities.Monitoring;
using WelreRel.Common.Helpers.ExternalData;
using Xunit;

namespace WelreRel.Tests
{
    public class DataSourceTests
    {
        private static T New<T>(string typeName, DataSourceType sourceType) where T : InternallyTypedDataSource, new()
        {
            T ds = new T();
            ds.ID = 42;
            ds.Name = "Outdoor";
            ds.TypeName = typeName;
            ds.SourceType = sourceType;
            ds.EngineeringUnit = "°C";
            return ds;
        }

        /// <summary>Sends a typed source through its generic form and types it again.</summary>
        private static T RoundTrip<T>(T typed) where T : InternallyTypedDataSource
        {
            DataSource generic = typed.GetGenericDataSource();
            Assert.Equal(typeof(DataSource), generic.GetType());
            DataSource again = DataSourceHelper.GetTypedDataSource(generic);
            Assert.IsType<T>(again);
            Assert.Equal(42, again.ID);
            Assert.Equal("Outdoor", again.Name);
            Assert.Equal("°C", again.EngineeringUnit);
            return (T)again;
        }

        [Fact]
        public void EveryTypedKindKeepsItsSettingsThroughTheGenericForm()
        {
            CharSeparatedFlatFileDataSource cs = New<CharSeparatedFlatFileDataSource>("FlatFile_Simple", DataSourceType.FlatFileCharacterSeparated);
            cs.FileType = FlatFileType.FlatFileCharacterSeparated;
            cs.FieldSeparator = "\t";
            cs.ValueFieldIdx = 3;
            cs.ValueDateFieldIdx = 1;
            cs = RoundTrip(cs);
            Assert.Equal(FlatFileType.FlatFileCharacterSeparated, cs.FileType);
            Assert.Equal("\t", cs.FieldSeparator);
            Assert.Equal(3, cs.ValueFieldIdx);
            Assert.Equal(1, cs.ValueDateFieldIdx);

            PositionBasedFlatFileDataSource pb = New<PositionBasedFlatFileDataSource>("FlatFile_Simple", DataSourceType.FlatFileFixedFieldSize);
            pb.FileType = FlatFileType.FlatFileFixedFieldSize;
            pb.ValuePosStart = 10;
            pb.ValueFieldLength = 5;
            pb.ValueDatePosStart = 0;
            pb.ValueDateFieldLength = 8;
            pb = RoundTrip(pb);
            Assert.Equal(FlatFileType.FlatFileFixedFieldSize, pb.FileType);
            Assert.Equal(new[] { 10, 5, 0, 8 }, new[] { pb.ValuePosStart, pb.ValueFieldLength, pb.ValueDatePosStart, pb.ValueDateFieldLength });

            StandardXmlDataSource xml = New<StandardXmlDataSource>("XmlFile_Simple", DataSourceType.XmlFile_Simple);
            xml.ValueLocatorType = XmlDataLocatorType.Xpath;
            xml.ValueXPath = "/data/temp";
            xml.ValueDateXPath = "/data/time";
            xml.ValueIdx = 2;
            xml = RoundTrip(xml);
            Assert.Equal(XmlDataLocatorType.Xpath, xml.ValueLocatorType);
            Assert.Equal("/data/temp", xml.ValueXPath);
            Assert.Equal("/data/time", xml.ValueDateXPath);
            Assert.Equal(2, xml.ValueIdx);

            TemperaturNuXmlDataSource tn = New<TemperaturNuXmlDataSource>("RSSFeed_TemperaturNu", DataSourceType.XmlFile_Simple);
            tn.StationID = 1234;
            Assert.Equal(1234, RoundTrip(tn).StationID);

            TelldusDeviceEventDataSource de = New<TelldusDeviceEventDataSource>("Telldus", DataSourceType.TelldusDeviceEvent);
            Assert.Null(de.DeviceTypeId);
            de.DeviceTypeId = 1;
            de.DeviceCode = "A1";
            de = RoundTrip(de);
            Assert.Equal(1, de.DeviceTypeId);
            Assert.Equal("A1", de.DeviceCode);

            TelldusRawEventDataSource re = New<TelldusRawEventDataSource>("Telldus", DataSourceType.TelldusRawEvent);
            re.KeyValueSetSeparator = ";";
            re.KeyValueSeparator = ":";
            re.ValueKeyName = "temp";
            re.InternalParamStore.SetStringParamValue("RawString", "class:sensor;id:5;temp:21.5;");
            re.RequiredToMatch = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("class", "sensor"),
                new KeyValuePair<string, string>("id", "5")
            };
            re = RoundTrip(re);
            Assert.Equal(new[] { ";", ":", "temp", "class:sensor;id:5;temp:21.5;" }, new[] { re.KeyValueSetSeparator, re.KeyValueSeparator, re.ValueKeyName, re.RawString });
            Assert.Equal(new[] { new KeyValuePair<string, string>("class", "sensor"), new KeyValuePair<string, string>("id", "5") }, re.RequiredToMatch);

            TelldusSensorEventDataSource se = New<TelldusSensorEventDataSource>("Telldus", DataSourceType.TelldusSensorEvent);
            se.Protocol = "mandolyn";
            se.Model = "temperaturehumidity";
            se.NativeID = 11;
            se.Type = SensorType.Humidity;
            se = RoundTrip(se);
            Assert.Equal(new object[] { "mandolyn", "temperaturehumidity", 11, SensorType.Humidity }, new object[] { se.Protocol, se.Model, se.NativeID, se.Type });

            RoundTrip(New<ValueInjectedDataSource>("ValueInjected", DataSourceType.ValueInjected));

            DataSource unknown = new DataSource();
            unknown.TypeName = "Unknown";
            Assert.Same(unknown, DataSourceHelper.GetTypedDataSource(unknown));
        }

        [Fact]
        public void OnlyFilePathsAreEligableForAFileSystemWatcher()
        {
            string dir = System.IO.Path.GetTempPath();
            Assert.True(new Uri(System.IO.Path.Combine(dir, "values.txt")).IsEligableForPollByFileSystemWatcher(true));
            Assert.False(new Uri(System.IO.Path.Combine(dir, "no-such-dir", "values.txt")).IsEligableForPollByFileSystemWatcher(true));
            Assert.True(new Uri(System.IO.Path.Combine(dir, "no-such-dir", "values.txt")).IsEligableForPollByFileSystemWatcher(false));
            Assert.False(new Uri("http://localhost/values.txt").IsEligableForPollByFileSystemWatcher(false));
            Assert.False(new Uri("ftp://localhost/values.txt").IsEligableForPollByFileSystemWatcher(false));
        }
    }
}
