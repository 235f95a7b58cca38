/*
 * Keeps the field separator and the zero-based field indexes of a separated file in the inherited
 * param store.
 */
using System;

namespace WelreRel.Common.Entities.DataSources.FlatFiles
{
    /// <summary>A flat file whose fields are split by a separator. Indexes are zero-based.</summary>
    [Serializable]
    public class CharSeparatedFlatFileDataSource : FlatFileDataSource
    {
        public string FieldSeparator
        {
            // An unset separator reads as an empty string.
            get { return this.InternalParamStore.GetStringParamValue("FieldSeparator", ""); }
            set { this.InternalParamStore.SetStringParamValue("FieldSeparator", value); }
        }

        public int ValueFieldIdx
        {
            // Both indexes fall back to 0, so an unset date index names the same field as an unset
            // value index.
            get { return this.InternalParamStore.GetIntParamValue("ValueFieldIdx", 0); }
            set { this.InternalParamStore.SetIntParamValue("ValueFieldIdx", value); }
        }

        public int ValueDateFieldIdx
        {
            get { return this.InternalParamStore.GetIntParamValue("ValueDateFieldIdx", 0); }
            set { this.InternalParamStore.SetIntParamValue("ValueDateFieldIdx", value); }
        }
    }
}
