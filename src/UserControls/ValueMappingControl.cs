/*
 * Represents one input/output row with two text boxes and a delete button, keeping the texts in
 * fields that the container reads through InputOutputPair. Deleting only hides the row and sets a
 * flag, leaving it to the reader of IsDeleted to skip it.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using WelreRel.Common.Entities;
using System.Xml.XPath;
#endregion Using Directives

namespace WelreRel.Client.GUI.UserControls
{
    public partial class ValueMappingControl : UserControl
    {
        private string _inputValue = "";
        private string _outputValue = "";
        private bool _isDeleted;

        /// <summary>
        /// The values are held in the fields here and copied into the text boxes on Load.
        /// </summary>
        public ValueMappingControl(MappingKeyValuePair valPair)
        {
            InitializeComponent();
            _inputValue = valPair.Key;
            _outputValue = valPair.Value;
        }

        public ValueMappingControl()
        {
            InitializeComponent();
        }

        private void ValueMappingControl_Load(object sender, EventArgs e)
        {
            txtInput.Text = _inputValue;
            txtOutput.Text = _outputValue;
            // Subscribed after the initial fill, so from then on the fields follow every edit, not
            // only loss of focus.
            txtInput.TextChanged += txtInput_Leave;
            txtOutput.TextChanged += txtOutput_Leave;
        }

        public string InputValue
        {
            get { return _inputValue; }
            set 
            {
                _inputValue = value; 
                txtInput.Text = _inputValue;
            }
        }

        public string OutputValue
        {
            get { return _outputValue; }
            set 
            {
                _outputValue = value;
                txtOutput.Text = _outputValue;
            }
        }

        /// <summary>
        /// Builds a new pair from the fields on each read, so changing the returned object does not
        /// change the row.
        /// </summary>
        public MappingKeyValuePair InputOutputPair
        { 
            get 
            {
                return new MappingKeyValuePair()
                {
                    Key = _inputValue,
                    Value = _outputValue
                };
            } 
        }

        public bool IsDeleted
        { 
            get { return _isDeleted; }
        }

        /// <summary>
        /// Only the input decides: a blank output still counts as data, and so does an input made
        /// only of spaces.
        /// </summary>
        public bool ContainsData
        {
            get
            {
                bool containsVal = true;

                if (_inputValue.Length == 0)
                    containsVal = false;

                return containsVal;
            }
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The row stays in its parent. The flag is what keeps it out of the container's
            // results.
            _isDeleted = true;
            this.Visible = false;
        }

        private void txtInput_Leave(object sender, EventArgs e)
        {
            // The field updates as the text changes and when focus leaves the box, so typed text
            // is part of InputOutputPair.
            _inputValue = txtInput.Text;
        }

        private void txtOutput_Leave(object sender, EventArgs e)
        {
            _outputValue = txtOutput.Text;
        }
    }
}
