/*
 * Holds where the value and its timestamp sit within a line of fixed-width text. Each start
 * position and each field length is kept as an int parameter in the inherited store, with 0 as the
 * fallback when unset.
 */
using System;

namespace WelreRel.Common.Entities.DataSources.FlatFiles
{
    /// <summary>A flat file whose fields sit at fixed character positions, starting at 0.</summary>
    [Serializable]
    public class PositionBasedFlatFileDataSource : FlatFileDataSource
    {
        public int ValuePosStart
        {
            get { return this.InternalParamStore.GetIntParamValue("ValuePosStart", 0); }
            set { this.InternalParamStore.SetIntParamValue("ValuePosStart", value); }
        }

        /// <summary>
        /// The number of characters the value spans. For example, "21.5" at characters 10 to 13
        /// gives ValuePosStart 10 and ValueFieldLength 4.
        /// </summary>
        public int ValueFieldLength
        {
            get { return this.InternalParamStore.GetIntParamValue("ValueFieldLength", 0); }
            set { this.InternalParamStore.SetIntParamValue("ValueFieldLength", value); }
        }

        public int ValueDatePosStart
        {
            get { return this.InternalParamStore.GetIntParamValue("ValueDatePosStart", 0); }
            set { this.InternalParamStore.SetIntParamValue("ValueDatePosStart", value); }
        }

        /// <summary>
        /// Pairs with ValueDatePosStart, just as ValueFieldLength pairs with ValuePosStart.
        /// </summary>
        public int ValueDateFieldLength
        {
            get { return this.InternalParamStore.GetIntParamValue("ValueDateFieldLength", 0); }
            set { this.InternalParamStore.SetIntParamValue("ValueDateFieldLength", value); }
        }
    }
}
