using System;
using System.Collections.Generic;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A condition on an entity's value, e.g. a data source above a value.</summary>
    [Serializable]
    public class EntityRule : IdentifiableEntity<int>
    {
        /// <summary>The ID of the entity, as text; empty for a new rule.</summary>
        public string EntityId { get; set; }

        /// <summary>The full type name of the entity, e.g. of DataSource.</summary>
        public string EntityTypeName { get; set; }

        public EntityRuleOperator Operator { get; set; }

        public List<string> Values { get; set; }

        /// <summary>The hysteresis as text; null for none.</summary>
        public string Hysteresis { get; set; }

        /// <summary>How long the condition must hold before the rule is fulfilled.</summary>
        public TimeSpan MinFulfilledDuration { get; set; }
    }
}
