using System;
using System.Collections.Generic;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>The rules that start an entity (a scenario or a group schedule), combined by Operation.</summary>
    [Serializable]
    public class EntityRuleSet : IdentifiableEntity<int>
    {
        public EntityRuleSet()
        {
            this.Rules = new List<EntityRule>();
            this.RuleSets = new List<EntityRuleSet>();
        }

        /// <summary>A rule set for the given entity, named by its ID and full type name.</summary>
        public EntityRuleSet(IdentifiableEntity<int> entity)
            : this()
        {
            this.EntityId = entity.ID;
            this.EntityTypeName = entity.GetType().FullName;
        }

        public int? EntityId { get; set; }

        public string EntityTypeName { get; set; }

        public LogicalOperation Operation { get; set; }

        public EntityFallbackMode Fallback { get; set; }

        public List<EntityRule> Rules { get; set; }

        public List<EntityRuleSet> RuleSets { get; set; }
    }
}
