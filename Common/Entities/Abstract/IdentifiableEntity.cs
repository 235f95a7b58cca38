using System;

namespace WelreRel.Common.Entities.Abstract
{
    /// <summary>Base of every entity the server stores under an identity.</summary>
    [Serializable]
    public abstract class IdentifiableEntity<T>
    {
        public T ID { get; set; }
    }
}
