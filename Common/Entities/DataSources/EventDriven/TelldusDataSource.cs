using System;

namespace WelreRel.Common.Entities.DataSources.EventDriven
{
    /// <summary>A source fed by events the radio receiver intercepts (TypeName "Telldus").</summary>
    [Serializable]
    public abstract class TelldusDataSource : InternallyTypedDataSource
    {
    }
}
