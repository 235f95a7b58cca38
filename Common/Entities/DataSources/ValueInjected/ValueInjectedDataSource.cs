using System;

namespace WelreRel.Common.Entities.DataSources.ValueInjected
{
    /// <summary>A source whose values are pushed to the server (TypeName "ValueInjected").</summary>
    [Serializable]
    public class ValueInjectedDataSource : InternallyTypedDataSource
    {
    }
}
