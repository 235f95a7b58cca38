/*
 * Holds how the value and its timestamp are found in an XML document, all kept in the inherited
 * param store. The tag name, the index and the XPath are stored side by side whatever
 * ValueLocatorType is set to. ValueLocatorType chooses which of them applies to the value. The
 * timestamp has its own tag name and XPath but no index of its own.
 */
using System;

namespace WelreRel.Common.Entities.DataSources.Xml
{
    /// <summary>
    /// An XML file (TypeName "XmlFile_Simple") whose value and timestamp are found by tag name
    /// (the ValueIdx-th, zero-based) or by XPath, as ValueLocatorType says.
    /// </summary>
    [Serializable]
    public class StandardXmlDataSource : XmlDataSource
    {
        public XmlDataLocatorType ValueLocatorType
        {
            // The enum is stored as its int. An unset parameter reads as 0, which is XmlTag.
            get { return (XmlDataLocatorType)this.InternalParamStore.GetIntParamValue("ValueLocatorType", 0); }
            set { this.InternalParamStore.SetIntParamValue("ValueLocatorType", (int)value); }
        }

        public int ValueIdx
        {
            // Used with ValueTagName. For example, ValueIdx 2 with tag "temp" picks the third temp
            // element.
            get { return this.InternalParamStore.GetIntParamValue("ValueIdx", 0); }
            set { this.InternalParamStore.SetIntParamValue("ValueIdx", value); }
        }

        public string ValueTagName
        {
            get { return this.InternalParamStore.GetStringParamValue("ValueTagName", ""); }
            set { this.InternalParamStore.SetStringParamValue("ValueTagName", value); }
        }

        /// <summary>
        /// Applies when ValueLocatorType is Xpath. An unset path reads as an empty string.
        /// </summary>
        public string ValueXPath
        {
            get { return this.InternalParamStore.GetStringParamValue("ValueXPath", ""); }
            set { this.InternalParamStore.SetStringParamValue("ValueXPath", value); }
        }

        public string ValueDateTagName
        {
            get { return this.InternalParamStore.GetStringParamValue("ValueDateTagName", ""); }
            set { this.InternalParamStore.SetStringParamValue("ValueDateTagName", value); }
        }

        public string ValueDateXPath
        {
            get { return this.InternalParamStore.GetStringParamValue("ValueDateXPath", ""); }
            set { this.InternalParamStore.SetStringParamValue("ValueDateXPath", value); }
        }
    }
}
