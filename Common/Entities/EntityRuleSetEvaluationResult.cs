using System;

namespace WelreRel.Common.Entities
{
    /// <summary>The server's evaluation of a rule set; part of the service contract only.</summary>
    [Serializable]
    public class EntityRuleSetEvaluationResult
    {
    }
}
