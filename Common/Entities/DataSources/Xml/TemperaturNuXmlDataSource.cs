using System;

namespace WelreRel.Common.Entities.DataSources.Xml
{
    /// <summary>The feed of a public weather station (TypeName "RSSFeed_TemperaturNu").</summary>
    [Serializable]
    public class TemperaturNuXmlDataSource : XmlDataSource
    {
        public int StationID
        {
            get { return this.InternalParamStore.GetIntParamValue("StationID", 0); }
            set { this.InternalParamStore.SetIntParamValue("StationID", value); }
        }
    }
}
