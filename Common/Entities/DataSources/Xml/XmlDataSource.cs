using System;

namespace WelreRel.Common.Entities.DataSources.Xml
{
    /// <summary>A value read from an XML document.</summary>
    [Serializable]
    public abstract class XmlDataSource : InternallyTypedDataSource
    {
    }
}
