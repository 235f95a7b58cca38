/*
 * Stores which flat-file layout applies as the int parameter "FileType"; the subclasses add that
 * layout's own parameters.
 */
using System;

namespace WelreRel.Common.Entities.DataSources.FlatFiles
{
    /// <summary>A value read from a text file (TypeName "FlatFile_Simple").</summary>
    [Serializable]
    public abstract class FlatFileDataSource : InternallyTypedDataSource
    {
        public FlatFileType FileType
        {
            // An unset parameter reads as 0, which is FlatFileCharacterSeparated.
            get { return (FlatFileType)this.InternalParamStore.GetIntParamValue("FileType", 0); }
            set { this.InternalParamStore.SetIntParamValue("FileType", (int)value); }
        }
    }
}
