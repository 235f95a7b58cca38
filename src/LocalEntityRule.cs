using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// The client's wrapper of an EntityRule: the rule itself and the name it is shown by.
    /// </summary>
    public class LocalEntityRule
    {
        private EntityRule _rule;

        public LocalEntityRule(EntityRule rule)
        {
            this._rule = rule;
        }

        public EntityRule Rule
        {
            get { return this._rule; }
        }

        /// <summary>
        /// Reads as the rule dialog shows the rule, e.g. "Outdoor is greater than 20.0 °C": the data
        /// source name, the comparison, the value with the data source's decimals and the unit. A
        /// rule whose data source is not (yet) known gets the "Unknown" text in place of the name.
        /// </summary>
        public string Name
        {
            get
            {
                ClientSettings cs = ClientSettings.Instance;

                DataSource ds = null;
                int dataSourceID;
                if (this._rule.EntityTypeName == typeof(DataSource).FullName && int.TryParse(this._rule.EntityId, out dataSourceID))
                {
                    ds = Server.Instance.GetDataSourceByID(dataSourceID);
                }

                string oper = "";
                // The dialog offers "less than" as BinaryValueNotEqual (see frmRule.UpdateControls).
                switch (this._rule.Operator)
                {
                    case EntityRuleOperator.GreaterThan: oper = cs.GetLanguageString("lblOperIsGreaterThan"); break;
                    case EntityRuleOperator.BinaryValueNotEqual: oper = cs.GetLanguageString("lblOperIsLessThan"); break;
                    case EntityRuleOperator.BinaryValueEqual: oper = cs.GetLanguageString("lblOperIsEqualTo"); break;
                    case EntityRuleOperator.ValueNotBinaryEqualOrString: oper = cs.GetLanguageString("lblOperIsNotEqualTo"); break;
                }

                string value = "";
                if ((this._rule.Values != null) && (this._rule.Values.Count > 0))
                {
                    value = this._rule.Values[0];
                }

                string name = (ds != null) ? ds.Name : cs.GetLanguageString("globalUnknown");
                string valueAndUnit = (ds != null) ? Helper.GetFormattedValueAndUnit(ds, value) : value;

                return (name + " " + oper + " " + valueAndUnit).Trim();
            }
        }
    }
}
