using System;

namespace WelreRel.Common.Entities
{
    /// <summary>A group of data sources; part of the service contract only.</summary>
    [Serializable]
    public class DataSourceGroup
    {
    }
}
