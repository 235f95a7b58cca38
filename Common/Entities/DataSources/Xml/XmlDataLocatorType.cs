namespace WelreRel.Common.Entities.DataSources.Xml
{
    /// <summary>How the value is found in an XML document.</summary>
    public enum XmlDataLocatorType
    {
        /// <summary>By tag name and index.</summary>
        XmlTag,
        Xpath
    }
}
