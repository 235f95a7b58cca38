namespace WelreRel.Common.CentralHub.Entities
{
    /// <summary>The state of the server's channel to the central hub.</summary>
    public enum ChannelCommunicationState
    {
        /// <summary>No channel: communication with the hub is not in use.</summary>
        NotSet,
        Opened,
        Closed,
        Faulted
    }
}
