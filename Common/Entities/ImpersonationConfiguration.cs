using System;

namespace WelreRel.Common.Entities
{
    /// <summary>The account a data source's file is read with. Domain "." means none.</summary>
    [Serializable]
    public class ImpersonationConfiguration
    {
        public bool Enabled { get; set; }

        public string Domain { get; set; }

        public string User { get; set; }

        public string Password { get; set; }
    }
}
