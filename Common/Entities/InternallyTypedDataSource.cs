using System;

namespace WelreRel.Common.Entities
{
    /// <summary>
    /// A typed kind of data source. What it adds to DataSource is read from and written to
    /// InternalParamStore, so it goes back to the generic form without loss.
    /// </summary>
    [Serializable]
    public abstract class InternallyTypedDataSource : DataSource
    {
        /// <summary>Returns the generic form of this source, as the server stores it.</summary>
        public DataSource GetGenericDataSource()
        {
            DataSource generic = new DataSource();
            this.CopyTo(generic);
            return generic;
        }
    }
}
