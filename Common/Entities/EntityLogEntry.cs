using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>
    /// A change the server logged: an operation ("add", "update", "delete", "statechanged" ...)
    /// on the entity of type name EntityType with ID EntityID.
    /// </summary>
    [Serializable]
    public class EntityLogEntry : IdentifiableEntity<int>
    {
        public DateTime Date { get; set; }

        /// <summary>The short type name of the entity, e.g. "Device".</summary>
        public string EntityType { get; set; }

        public int EntityID { get; set; }

        public string Operation { get; set; }

        /// <summary>An ID the operation concerns, e.g. the new state or the owning data source.</summary>
        public string OperationRelatedID { get; set; }

        /// <summary>Further values of the operation, e.g. the dim level.</summary>
        public string[] OperationRelatedValues { get; set; }
    }
}
