using System;
using System.Collections.Generic;

namespace WelreRel.Common.Entities
{
    /// <summary>An entity that caused a device event, with the rule sets that made it act.</summary>
    [Serializable]
    public class EntityMetadataContainer
    {
        public int EntityId { get; set; }

        /// <summary>The short type name of the entity, e.g. "Schedule" or "GroupSchedule".</summary>
        public string EntityTypeName { get; set; }

        public List<EntityRuleSet> EntityRuleSets { get; set; }
    }
}
