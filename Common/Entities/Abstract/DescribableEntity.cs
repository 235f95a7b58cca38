using System;

namespace WelreRel.Common.Entities.Abstract
{
    /// <summary>An identifiable entity with a name and a description.</summary>
    [Serializable]
    public abstract class DescribableEntity<T> : IdentifiableEntity<T>
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
