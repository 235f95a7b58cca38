namespace WelreRel.Common.Entities.Monitoring
{
    /// <summary>A condition for processing intercepted events; part of the service contract only.</summary>
    public enum EventProcessingConditionType
    {
    }
}
