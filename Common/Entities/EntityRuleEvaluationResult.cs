using System;

namespace WelreRel.Common.Entities
{
    /// <summary>The server's evaluation of one rule; part of the service contract only.</summary>
    [Serializable]
    public class EntityRuleEvaluationResult
    {
    }
}
