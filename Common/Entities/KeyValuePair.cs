/*
 * Holds a string value under a string key; neither is validated.
 */
using System;

namespace WelreRel.Common.Entities
{
    /// <summary>A named string value.</summary>
    [Serializable]
    public class KeyValuePair
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
