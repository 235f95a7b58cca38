using System;
using System.Collections.Generic;
using System.Globalization;

namespace WelreRel.Common.Entities
{
    /// <summary>
    /// Named parameters a data source keeps for itself, e.g. its decimal places and the settings
    /// of its typed kind. Values are kept as invariant-culture text.
    /// </summary>
    [Serializable]
    public class ParamStore
    {
        private Dictionary<string, string> _params = new Dictionary<string, string>();

        /// <summary>Returns the named value, or defaultValue when it is missing.</summary>
        public string GetStringParamValue(string name, string defaultValue)
        {
            string value;
            if (this._params.TryGetValue(name, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public void SetStringParamValue(string name, string value)
        {
            this._params[name] = value;
        }

        /// <summary>Returns the named value, or defaultValue when it is missing or not an integer.</summary>
        public int GetIntParamValue(string name, int defaultValue)
        {
            int value;
            if (int.TryParse(this.GetStringParamValue(name, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public void SetIntParamValue(string name, int value)
        {
            this.SetStringParamValue(name, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
