/*
 * Edits a copy of a data-source rule in a dialog, using operator radio buttons, a value box or a
 * mapped-value combo, hysteresis, a minimum fulfilled duration and a data-source list. The
 * constructor copies the incoming rule's fields into _rule. frmRule_Load fills the controls from
 * that copy, and UpdateControls, which runs on control changes, writes the control values back
 * into _rule. Only when OK passes ValidateInput does SaveInput make _rule the object the Rule
 * property returns and set RuleModified, so callers see the original rule until then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.Abstract;
using BitFactory.Logging;
namespace WelreRel.Client.GUI {
	public partial class frmRule : frmDialogBase {
		// Class Members ************************************************************
		LocalEntityRule _rule;
		LocalEntityRule _ruleToSave; // will either be _rule, or the original Rule if the _rule is discarded.
		Server _server;
		/// <summary>
		/// Set to true only by SaveInput, so it stays false when the dialog closes without a valid
		/// OK.
		/// </summary>
		bool _ruleModified = false;

		#region Constructors

		/// <summary>
		/// A null rule leaves _rule null, which frmRule_Load turns into a logged error before
		/// closing the dialog. An empty EntityId marks a rule with no data source yet, and for that
		/// case the help message is shown.
		/// </summary>
		public frmRule(LocalEntityRule rule) {
			InitializeComponent();

			_ruleToSave = rule;

			// make a copy of the rule, to avoid modify the rule instance that is window was launched with
			if (rule != null) {

				// The copy is made field by field into a new EntityRule, so edits by
				// UpdateControls land on this copy; UpdateControls also assigns a new list to
				// Values rather than changing the existing one.
				_rule = new LocalEntityRule(new EntityRule()); // Local copy which we'll work with
				_rule.Rule.EntityId = rule.Rule.EntityId;
				_rule.Rule.EntityTypeName = rule.Rule.EntityTypeName;
				_rule.Rule.Hysteresis = rule.Rule.Hysteresis;
				_rule.Rule.ID = rule.Rule.ID;
				_rule.Rule.Operator = rule.Rule.Operator;
				_rule.Rule.Values = rule.Rule.Values;
				_rule.Rule.MinFulfilledDuration = rule.Rule.MinFulfilledDuration;
			}

			_server = Server.Instance;

			if (_rule != null && _rule.Rule.EntityId.Length == 0) { // a new rule is being defined. The _rule can actually be null if supplied from the TreeView on start
				infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpRule"), "", SystemIcons.Information, true);
			}


			HasApplyButton = false;
		}

		#endregion

		#region Properties

		public LocalEntityRule Rule {
			get {
				return _ruleToSave;
			}
		}

		public bool RuleModified {
			get {
				return _ruleModified;
			}
		}

		#endregion


		/// <summary>
		/// The data-source list is filled and the saved source selected before UpdateControls runs,
		/// and the SelectedIndexChanged handler is attached last. That way, selecting the saved
		/// source here does not run cmbDataSource_SelectedIndexChanged, which could replace the
		/// value and force the equal-to operator. Any exception, including a null rule, an
		/// unsupported operator or an EntityId not in the list, is logged and the dialog closes.
		/// </summary>
		private void frmRule_Load(object sender, EventArgs e) {
			try {
				Cursor.Current = Cursors.WaitCursor;

				// The three 99 fields normalize to 4 days 04:40:39: 99 s becomes 1 min 39 s, 100
				// min becomes 1 h 40 min, and 100 h becomes 4 days 4 h. This replaces the
				// designer's 23:59:59 limit.
				tmeMinFulfilledDuration.MaxTime = new TimeSpan(99, 99, 99);

				// Decide which time format to use
				eTimeFormat timeFormat = _clientSettings.AppTimeFormat;
				if (timeFormat == eTimeFormat.HHmmss) {
					this.lblMinFulfilledDurationUnit.Text = "hh:mm:ss";
				}
				else {
					this.lblMinFulfilledDurationUnit.Text = "hh:mm";
				}

				if (_rule == null) { throw new Exception("Rule does not exist (null)"); }

				// SHOW THE CONFIGURATION OF THE TRIGGER LOADED
				if ((_rule.Rule.Values != null) && (_rule.Rule.Values.Count > 0)) {
					// Only the first entry of Values is shown. It goes into both inputs because
					// UpdateControls later decides which of the two is visible.
					this.txtValue.Text = _rule.Rule.Values[0];
					this.cmbValue.Text = this.txtValue.Text;
				}

				if (_rule.Rule.Hysteresis == null) {
					txtHysteresis.Text = "0";
				}
				else {
					txtHysteresis.Text = _rule.Rule.Hysteresis;
				}

				tmeMinFulfilledDuration.TimeAsTimeSpan = _rule.Rule.MinFulfilledDuration;

				// Each operator selects one radio button, with rbtnLessThan standing for
				// BinaryValueNotEqual; UpdateControls maps the buttons back the same way.
				switch (_rule.Rule.Operator) {
					case EntityRuleOperator.BinaryValueNotEqual: this.rbtnLessThan.Checked = true; break;
					case EntityRuleOperator.GreaterThan: this.rbtnGreaterThan.Checked = true; break;
					case EntityRuleOperator.BinaryValueEqual: this.rbtnEqualTo.Checked = true; break;
					case EntityRuleOperator.ValueNotBinaryEqualOrString: this.rbtnNotEqualTo.Checked = true; break;
					default: throw new Exception("Rule Operator not supported");
				}


				// populate CmbDataSourceType
				#region Populate CmbDataSourceType and select correct item, based on received rule

				foreach (DataSource item in _server.DataSourceList.OrderBy(s => s.Name)) {
					cmbDataSource.Items.Add(new ItemObject(item.ID, item.Name, item));
				}

				// int.Parse throws on a non-numeric EntityId, and the DataSourceID setter throws
				// when no list item has that ID; both end in the catch below.
				if (_rule.Rule.EntityId.Length > 0) {
					DataSourceID = int.Parse(_rule.Rule.EntityId);
				}
				#endregion

				UpdateControls();
				this.cmbDataSource.SelectedIndexChanged += new EventHandler(cmbDataSource_SelectedIndexChanged);
			}
			catch (Exception ex) {
				ErrHandler.Instance.LogError("An error occured when loading Rule Options window", ex);
				this.Close();
			}
			finally {
				Cursor.Current = Cursors.Default;
			}
		}

		#region Input validation
		/// <summary>
		/// Validates the input given by the user
		/// </summary>
		/// <param name="errMsg"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
		bool ValidateInput(out string errMsg) {
			// Collects every failure rather than stopping at the first, appending each localized
			// message to errMsg. UpdateControls runs first so the checks see trimmed, formatted
			// text and _rule already holds the current values.
			bool res = true;
			errMsg = "";

			UpdateControls();

			// The DataSourceID getter throws when nothing is selected, and that exception is the
			// only signal used here.
			try {
				int dsTypeId = this.DataSourceID; // try to get value
			}
			catch {
				errMsg += _clientSettings.GetLanguageString("infoErrNoDataSourceSelected");
				res = false;
			}

			// check value
			double testDouble;
			// Only the less-than and greater-than buttons require a numeric value; the equal and
			// not-equal choices accept any text. The combo's text is checked when the data source
			// has value mappings, and the text box otherwise.
			if (this.rbtnLessThan.Checked | this.rbtnGreaterThan.Checked) {
				if (IsValueStringMappingDefined()) {
					if (!Double.TryParse(this.cmbValue.Text, out testDouble)) // is not a double
					{
						errMsg += _clientSettings.GetLanguageString("infoErrValueInvalid");
						res = false;
					}
				}
				else {
					if (!Double.TryParse(this.txtValue.Text, out testDouble)) // is not a double
					{
						errMsg += _clientSettings.GetLanguageString("infoErrValueInvalid");
						res = false;
					}
				}
			}

			// check hysteresis
			if (!Double.TryParse(this.txtHysteresis.Text, out testDouble)) // is not a double
				{
				errMsg += _clientSettings.GetLanguageString("infoErrHysteresisInvalid");
				res = false;
			}

			if (!this.tmeMinFulfilledDuration.IsTimeValid()) {
				errMsg += _clientSettings.GetLanguageString("infoErrMinFullfilledDurationInvalid");
				res = false;
			}


			return res;
		}

		/// <summary>
		/// Saves input to the rule, if valid
		/// </summary>
		bool SaveInput() {
			// Returns false and shows the collected errors for 10000 ms when validation fails,
			// leaving _ruleToSave unchanged.
			string errMsg = "";
			try {
				Cursor.Current = Cursors.WaitCursor;

				if (!ValidateInput(out errMsg)) {
					infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg, SystemIcons.Exclamation, 10000);
					return false;
				}
				else {
					infoControl1.HideMsg();
				}

				// Sets the _rule
				if (double.Parse(this.txtHysteresis.Text) == 0.0) // hysteresis value
				{
					// double.Parse cannot fail here because ValidateInput already parsed the same
					// text. A hysteresis of zero, such as "0" or "0.00", is stored as null, which
					// frmRule_Load shows again as "0".
					_rule.Rule.Hysteresis = null;
				}

				// From here on, the Rule property returns the edited copy instead of the original.
				_ruleToSave = _rule;
				_ruleModified = true;
				return true;
			}
			finally {
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion

		/// <summary>
		/// When SaveInput returns false, the dialog stays open for correction; an exception is
		/// logged and also leaves it open.
		/// </summary>
		protected override void OKButtonClicked() {
			try {
				if (SaveInput()) {
					// Ends ShowDialog as OK; under Mono, Hide alone leaves the owner windows disabled.
					this.DialogResult = DialogResult.OK;
					this.Hide();
				}
			}
			catch (Exception ex) {
				ErrHandler.Instance.LogError("An error occured when saving data", ex);
			}

		}
		/// <summary>
		/// Sets the operator in _rule from the checked button, moves the value input to the row of
		/// the read-only placeholder box beside that button, and enables only that row's unit
		/// label. Everything after the operator is written to _rule only when a data source is
		/// selected.
		/// </summary>
		private void UpdateControls() {
			string engUnit = "";

			// engineering units
			this.lblValueUnitLessThan.Enabled = false;
			this.lblValueUnitGreaterThan.Enabled = false;
			this.lblValueUnitEqualTo.Enabled = false;
			this.lblValueUnitNotEqualTo.Enabled = false;

			this.txtValue.Visible = true;
			this.cmbValue.Visible = false;

			if (this.rbtnLessThan.Checked) {
				_rule.Rule.Operator = EntityRuleOperator.BinaryValueNotEqual;
				this.txtValue.Top = txtDummyLessThan.Top;
				this.lblValueUnitLessThan.Enabled = true;
			}
			if (this.rbtnGreaterThan.Checked) {
				_rule.Rule.Operator = EntityRuleOperator.GreaterThan;
				this.txtValue.Top = txtDummyGreaterThan.Top;
				this.lblValueUnitGreaterThan.Enabled = true;
			}
			if (this.rbtnEqualTo.Checked) {
				_rule.Rule.Operator = EntityRuleOperator.BinaryValueEqual;
				this.txtValue.Top = txtDummyEqual.Top;
				this.lblValueUnitEqualTo.Enabled = true;
			}
			if (this.rbtnNotEqualTo.Checked) {
				_rule.Rule.Operator = EntityRuleOperator.ValueNotBinaryEqualOrString;
				this.txtValue.Top = txtDummyNotEqual.Top;
				this.lblValueUnitNotEqualTo.Enabled = true;
			}

			// The combo sits at the same spot as the text box, so visibility alone decides which
			// one the row shows.
			this.cmbValue.Top = this.txtValue.Top;
			if (this.cmbDataSource.SelectedItem != null) {
				ItemObject comboItem = (ItemObject)cmbDataSource.SelectedItem;
				DataSource dataSource = (DataSource)comboItem.AuxObject;
				lblValueUnitLessThan.Text = dataSource.EngineeringUnit;
				lblValueUnitGreaterThan.Text = dataSource.EngineeringUnit;
				lblValueUnitEqualTo.Text = dataSource.EngineeringUnit;
				lblValueUnitNotEqualTo.Text = dataSource.EngineeringUnit;
				lblHysteresisUnit.Text = dataSource.EngineeringUnit;

				if (IsValueStringMappingDefined()) {
					// The items are rebuilt from the mapping values on every call, so they follow
					// the currently selected data source.
					this.cmbValue.Items.Clear();
					foreach (MappingKeyValuePair keyValPair in dataSource.ValueStringMappings) {
						this.cmbValue.Items.Add(keyValPair.Value);
					}

					this.cmbValue.Text = this.cmbValue.Text.Trim();
					this.cmbValue.Text = Helper.GetFormattedValue(dataSource, this.cmbValue.Text);
					engUnit = this.cmbValue.Text;

					this.cmbValue.Visible = true;
					this.txtValue.Visible = false;
				}
				else {
					this.cmbValue.Visible = false;
					this.txtValue.Visible = true;

					this.txtValue.Text = this.txtValue.Text.Trim();
					this.txtValue.Text = Helper.GetFormattedValue(dataSource, this.txtValue.Text);
					engUnit = this.txtValue.Text;
				}

				// Values becomes a one-element list holding the formatted text of whichever input
				// is visible, whether a mapped label or a number.
				_rule.Rule.Values = new List<string>() { engUnit };

				double d = 0.0;
				// A value that does not parse as a number, such as a mapped label, forces the
				// hysteresis to "0" before formatting.
				if (!double.TryParse(engUnit, out d)) {
					this.txtHysteresis.Text = "0";
				}
				this.txtHysteresis.Text = Helper.GetFormattedValue(dataSource, this.txtHysteresis.Text);


				_rule.Rule.Hysteresis = this.txtHysteresis.Text;
				_rule.Rule.EntityId = comboItem.Id.ToString();

				// An invalid duration is skipped, so _rule keeps its last valid
				// MinFulfilledDuration, while ValidateInput reports the error separately.
				if (this.tmeMinFulfilledDuration.IsTimeValid()) {
					_rule.Rule.MinFulfilledDuration = this.tmeMinFulfilledDuration.TimeAsTimeSpan;
				}

				// _rule.Name is read after the fields above are set, so the label shows the rule
				// as just updated.
				this.lblRuleDescription.Text = _rule.Name;
			}
		}

		/// <summary>
		/// The getter throws when no item is selected. The setter selects the first item with a
		/// matching Id, or throws when none matches.
		/// </summary>
		int DataSourceID {
			get {
				ItemObject comboItem = (ItemObject)cmbDataSource.SelectedItem;
				if (comboItem != null) {
					return comboItem.Id;
				}
				throw new Exception("DataSourceID not selected");
			}
			set {
				bool itemFound = false;

				foreach (ItemObject item in cmbDataSource.Items) {
					if (item.Id == value) {
						cmbDataSource.SelectedItem = item;
						itemFound = true;
						break;
					}
				}

				if (!itemFound) {
					throw new Exception("DataSourceID not found");
				}
			}
		}

		/// <summary>
		/// True only when the selected data source has a non-null, non-empty ValueStringMappings
		/// list and its ValueMappingContent is Direct; returns false when nothing is selected.
		/// </summary>
		bool IsValueStringMappingDefined() {
			bool res = false;

			// check datasource
			if (this.cmbDataSource.SelectedItem != null) {
				ItemObject comboItem = (ItemObject)cmbDataSource.SelectedItem;
				DataSource dataSource = (DataSource)comboItem.AuxObject;
				if ((dataSource.ValueStringMappings != null) && (dataSource.ValueMappingContent == ValueMappingContent.Direct) && (dataSource.ValueStringMappings.Count > 0)) {
					res = true;
				}
			}

			return res;
		}

		/// <summary>
		/// For a data source with mappings, keeps the current combo text if, after trimming, it
		/// equals one mapping value; otherwise it uses the first mapping's value. In that case it
		/// also forces the equal-to operator. UpdateControls then writes the result into _rule, and
		/// any error is logged but not shown.
		/// </summary>
		private void cmbDataSource_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				if (IsValueStringMappingDefined()) {
					ItemObject comboItem = (ItemObject)cmbDataSource.SelectedItem;
					DataSource dataSource = (DataSource)comboItem.AuxObject;

					// check cmbValue
					bool found = false;
					foreach (MappingKeyValuePair keyValPair in dataSource.ValueStringMappings) {
						if (this.cmbValue.Text.Trim() == keyValPair.Value) {
							found = true;
						}
					}

					// if not found set cmbValue to first item in combobox
					if (!found) {
						this.cmbValue.Text = dataSource.ValueStringMappings[0].Value;
					}

					this.rbtnEqualTo.Checked = true;
				}

				UpdateControls();
			}
			catch (Exception ex) {
				ErrHandler.Instance.LogError("An error occured when selecting data source", ex);
			}
		}

		/// <summary>
		/// Shared handler for the radio buttons' Click and for the Leave of the value box, value
		/// combo and duration input. It logs any exception instead of letting it escape the event.
		/// </summary>
		private void UpdateControlsEvent(object sender, EventArgs e) {
			try {
				UpdateControls();
			}
			catch (Exception ex) {
				ErrHandler.Instance.LogError("An error occured when updating controls", ex);
			}
		}
	}
}
