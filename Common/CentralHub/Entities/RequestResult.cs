using System;

namespace WelreRel.Common.CentralHub.Entities
{
    public enum ResultStatus
    {
        Success,
        Failed
    }

    /// <summary>The answer to a request to the central hub: its status and the value returned.</summary>
    [Serializable]
    public class RequestResult
    {
        public ResultStatus? Result { get; set; }

        public string Value { get; set; }
    }
}
