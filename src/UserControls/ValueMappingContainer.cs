/*
 * Hosts an editable list of input/output rows in a flow panel, with a top bar for adding rows and
 * for choosing direct or calibration mapping. Each row is a ValueMappingControl. Deleted rows stay
 * in the panel, hidden, and are filtered out whenever pairs are read back. SetKeyValuePairs
 * rebuilds the rows from a list, and GetKeyValuePairs reads them, normalising and sorting them by
 * numeric key when calibration is selected. The checked radio button decides the mode and whether
 * the mapping wizard link is enabled.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using BitFactory.Logging;
using WelreRel.Common;
using WelreRel.Common.Entities;
#endregion Using Directives

namespace WelreRel.Client.GUI.UserControls
{
    public partial class ValueMappingContainer : UserControl
    {
        /// <summary>
        /// Cached mode. The getter overwrites it from the radio buttons, so it never overrides what
        /// the user selected.
        /// </summary>
        private ValueMappingContent _valueMappingType;
        private ClientSettings   _clientSettings = ClientSettings.Instance;

        public ValueMappingContainer()
        {
            InitializeComponent();
            // Starts the control with one blank row so the user can type without pressing the add
            // button first.
            btnAddRow_Click(this, null);
        }

        /// <summary>
        /// Returns null rather than an empty list when no row has input. In calibration mode every
        /// key and value must parse as a number, or ReformatAndSortNumericValues throws. For
        /// example, a row with input "5" and an empty output throws there, but is returned as is in
        /// direct mode.
        /// </summary>
        public List<MappingKeyValuePair> GetKeyValuePairs()
        {
            List<MappingKeyValuePair> thePairs = null;

            thePairs = GetKeyValuePairsFromControls();
          
            if (rbtnValueMappingTypeCalibration.Checked)
            {
                thePairs = ReformatAndSortNumericValues(thePairs);
            }

            if (thePairs.Count > 0)
                return thePairs;
            else
                return null;
        }

        /// <summary>
        /// Replaces all rows with the given pairs, followed by one blank row. The order comes from
        /// the data, not from the radio buttons. If every key and value is numeric, the pairs are
        /// sorted numerically. Otherwise they are ordered by key as strings, so "10" comes before
        /// "9a". A null list leaves only the blank row.
        /// </summary>
        public void SetKeyValuePairs(List<MappingKeyValuePair> pairs)
        {
            try
            {
                // Layout stays suspended while rows are added one by one, and it is resumed in
                // finally even if a row fails.
                pnlControls.SuspendLayout();
                pnlControls.Controls.Clear();
                if (pairs != null)
                {
                    // In the numeric case, the caller's own list is rewritten and sorted in place.
                    IEnumerable<MappingKeyValuePair> mkpList = null;

                    // is Calibration mode
                    if (AreAllValuesNumeric(pairs))
                        mkpList = ReformatAndSortNumericValues(pairs);

                    // is direct Mode
                    else
                        mkpList = pairs.OrderBy(k => k.Key);

                    foreach (MappingKeyValuePair pair in mkpList)
                    {
                        ValueMappingControl control = new ValueMappingControl(pair);
                        pnlControls.Controls.Add(control);
                    }
                }
                btnAddRow_Click(this, null);
            }
            finally
            {
                pnlControls.ResumeLayout();
            }
        }

        /// <summary>
        /// Any value other than Calibration selects Direct.
        /// </summary>
        public ValueMappingContent ValueMappingType
        {
            set
            {
                _valueMappingType = value;

                switch (_valueMappingType)
                {
                    case ValueMappingContent.Calibration:
                        rbtnValueMappingTypeCalibration.Checked = true;
                        break;

                    default:
                        rbtnValueMappingTypeDirect.Checked = true;
                        break;
                }

                // Setting Checked in code does not raise Click, so the handler is called directly
                // to keep the wizard link's enabled state in step with the mode.
                rbtnValueMappingType_Click(this, null);
            }

            get
            {
                if (rbtnValueMappingTypeCalibration.Checked)
                    _valueMappingType = ValueMappingContent.Calibration;
                else
                    _valueMappingType = ValueMappingContent.Direct;

                return _valueMappingType;
            }
        }


        /// <summary>
        /// Checks wether all keys and values are numeric
        /// </summary>
        public bool AreAllValuesNumeric()
        {
            List<MappingKeyValuePair> thePairs = null;

            thePairs = GetKeyValuePairsFromControls();

            return AreAllValuesNumeric(thePairs);
        }


        /// <summary>
        /// The pairs are sorted by key before the check, so the result is false only when two keys
        /// are equal. Keys 3, 1, 3 sort to 1, 3, 3 and give false, while 3, 1 gives true. Zero or
        /// one row gives true.
        /// </summary>
        public bool AreValuesIncreasing()
        {
            if (!AreAllValuesNumeric())
                throw new Exception("All keys and values must be numeric.");

            bool increasing = true;
            List<MappingKeyValuePair> thePairs = null;

            thePairs = GetKeyValuePairsFromControls();
            thePairs = ReformatAndSortNumericValues(thePairs);

            if (thePairs.Count > 0)
            {
                MappingKeyValuePair prevPair = thePairs[0];
                double prevPairKeyVal, pairKeyVal;

                for (int i = 1; i < thePairs.Count; i++)
                {
                    MappingKeyValuePair pair = thePairs[i];
                    Helper.DoubleTryParseMultiCulture(prevPair.Key, out prevPairKeyVal);
                    Helper.DoubleTryParseMultiCulture(pair.Key, out pairKeyVal);
                    
                    if (pairKeyVal <= prevPairKeyVal)
                    {
                        increasing = false;
                        break;
                    }
                    prevPair = pair;
                }
            }

            return increasing;
        }

        /// <summary>
        /// Trims each key and value before parsing and stops at the first failure. An empty list
        /// counts as numeric.
        /// </summary>
        private bool AreAllValuesNumeric(List<MappingKeyValuePair> keyValuePairs)
        {
            bool numeric = true;

            foreach(MappingKeyValuePair pair in keyValuePairs)
            {
                double d;

                if (!Helper.DoubleTryParseMultiCulture(pair.Key.Trim(), out d))
                {
                    numeric = false;
                    break;
                }

                if (!Helper.DoubleTryParseMultiCulture(pair.Value.Trim(), out d))
                {
                    numeric = false;
                    break;
                }
            }

            return numeric;
        }

        /// <summary>
        /// Replaces each element of the given list with a new pair whose key and value are the
        /// parsed doubles written back with ToString under the current culture, so " 2 " becomes
        /// "2". It then sorts that same list by numeric key. List.Sort is not stable, so pairs with
        /// equal keys may come back in any order.
        /// </summary>
        private List<MappingKeyValuePair> ReformatAndSortNumericValues(List<MappingKeyValuePair> keyValuePairs)
        {
            if (!AreAllValuesNumeric(keyValuePairs))
                throw new Exception("All keys and values must be numeric.");

            // Reformat
            double d;
            for (int i = 0; i < keyValuePairs.Count; i++)
            {
                MappingKeyValuePair newPair = new MappingKeyValuePair();
                Helper.DoubleTryParseMultiCulture(keyValuePairs[i].Key.Trim(), out d);
                newPair.Key = d.ToString();
                Helper.DoubleTryParseMultiCulture(keyValuePairs[i].Value.Trim(), out d);
                newPair.Value = d.ToString();
                keyValuePairs[i] = newPair;
            }

            // Sort
            keyValuePairs.Sort(delegate(MappingKeyValuePair a, MappingKeyValuePair b) 
            {
                double aVal, bVal;

                Helper.DoubleTryParseMultiCulture(a.Key, out aVal);
                Helper.DoubleTryParseMultiCulture(b.Key, out bVal);

                return aVal.CompareTo(bVal);
            });

            return keyValuePairs;
        }


        /// <summary>
        /// Reads rows in panel order and skips hidden deleted rows and rows with empty input. A row
        /// with input but no output is still included. Every child of the panel must be a
        /// ValueMappingControl for the loop's cast to succeed.
        /// </summary>
        private List<MappingKeyValuePair> GetKeyValuePairsFromControls()
        {
            List<MappingKeyValuePair> thePairs = new List<MappingKeyValuePair>();

            foreach (ValueMappingControl mappingControl in pnlControls.Controls)
            {
                if (!mappingControl.IsDeleted)
                {
                    if (mappingControl.ContainsData)
                    {
                        thePairs.Add(mappingControl.InputOutputPair);
                    }
                }
            }

            return thePairs;
        }

        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            // Height minus one is the last pixel row inside the panel, which draws a separator
            // under the top bar.
            int h = pnlTop.Height - 1;
            Pen p = new Pen(SystemColors.ControlDark);
            e.Graphics.DrawLine(p, 0, h, pnlTop.Width, h);
            p.Dispose();
        }

        /// <summary>
        /// Also called directly with null EventArgs. Failures are logged, not rethrown.
        /// </summary>
        private void btnAddRow_Click(object sender, EventArgs e)
        {
            try
            {
                ValueMappingControl newControl = new ValueMappingControl();
                pnlControls.Controls.Add(newControl);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when adding new row", ex);
            }
        }

        private void ValueMappingContainer_Load(object sender, EventArgs e)
        {
            try
            {
                // The help header reuses the label's resource text, and the body comes from the
                // language strings.
                helpIconValueMappingType.HelpHeader = lblValueMappingType.Text;
                helpIconValueMappingType.HelpBody = _clientSettings.GetLanguageString("helpValueMappingTypeBody");
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Value Mapping Container", ex);
            }
        }

        private void lnkLinearMappingWizard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The dialog receives this container and is shown modally.
                frmValueMappingContainerPredefinedMapping frmMapping = new frmValueMappingContainerPredefinedMapping(this);
                frmMapping.ShowDialog();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when opening Predefined Mapping form", ex);
            }
        }

        private void rbtnValueMappingType_Click(object sender, EventArgs e)
        {
            // The wizard link is usable only in calibration mode.
            lnkLinearMappingWizard.Enabled = rbtnValueMappingTypeCalibration.Checked;
        }
    }
}
