using System;
using System.Windows.Forms;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// User control of KeyValuePairs Id that can be Enabled/Disabled and Renamed.  
    /// The Value ID from the source string.  
    /// </summary>
    public class RawEventIDSelectControl : UserControl
    {
        private string _rawString = "";
        private string _keyValueSetSeparator = ";";
        private string _keyValueSeparator = ":";
        /// <summary>
        /// Remembered selection that is re-applied each time the check boxes are rebuilt.
        /// </summary>
        private System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> _selectedKeyValuePairs = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel pnlControls;

        /// <summary>
        /// Constructor
        /// </summary>
        public RawEventIDSelectControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raw event value
        /// </summary>
        public string RawString
        {
            get { return _rawString; }
            set
            {
                // A rebuild recreates every check box, so it is skipped when the value has not
                // changed.
                if (_rawString != value)
                {
                    _rawString = value;
                    UpdatePanel();
                }
            }
        }

        /// <summary>
        /// key/value Set separator string (i.e. instance separator)
        /// </summary>
        public string KeyValueSetSeparator
        {
            get { return _keyValueSetSeparator; }
            set
            {
                if (_keyValueSetSeparator != value)
                {
                    _keyValueSetSeparator = value;
                    UpdatePanel();
                }
            }
        }

        /// <summary>
        /// key/value separator string (i.e. value separator)
        /// </summary>
        public string KeyValueSeparator
        {
            get { return _keyValueSeparator; }
            set
            {
                if (_keyValueSeparator != value)
                {
                    _keyValueSeparator = value;
                    UpdatePanel();
                }
            }
        }

        /// <summary>
        /// The selected key/value pairs
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> SelectedKeyValuePairs
        {
            get
            {
                // Built fresh from the check boxes on every read, so it reflects edits made in the
                // control. It also replaces the remembered selection that later rebuilds re-apply.
                // Only checked boxes are included, keyed by label and carrying the edited text.
                _selectedKeyValuePairs = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
                // Every panel child is cast to CheckBoxTextBox. UpdatePanel adds nothing else, and
                // any other control type would make this loop throw.
                foreach (CheckBoxTextBox cb in pnlControls.Controls)
                {
                    if (cb.Checked) _selectedKeyValuePairs.Add(new System.Collections.Generic.KeyValuePair<string, string>(cb.Label, cb.Text));
                }
                return _selectedKeyValuePairs;
            }
            set
            {
                // Applied at once. Keys with no matching check box are kept and take effect once a
                // raw string containing them is loaded.
                _selectedKeyValuePairs = value;
                SelectKeysAndSetValue();
            }
        }
        
        /// <summary>
        /// Update the list of check boxes based on the raw string.
        /// </summary>
        private void UpdatePanel()
        {
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> kvpList = Helper.GetRawEventKeyValuePairs(_rawString, _keyValueSetSeparator, _keyValueSeparator);
            for (int i = pnlControls.Controls.Count - 1; i >= 0; i--)
                pnlControls.Controls[i].Dispose();
            pnlControls.Controls.Clear();
            for (int i = 0; i < kvpList.Count; i++)
            {
                // One unchecked box per parsed pair, in the order returned, showing the value
                // taken from the raw string.
                CheckBoxTextBox cb = new CheckBoxTextBox();
                cb.Label = kvpList[i].Key;
                cb.Text = kvpList[i].Value;
                cb.Checked = false;
                pnlControls.Controls.Add(cb);
            }

            // Re-applies the remembered selection so it survives a change of raw string or
            // separators.
            SelectKeysAndSetValue();
        }

        /// <summary>
        /// Using the selected key/value pairs, select each required check box and set the text value.
        /// </summary>
        private void SelectKeysAndSetValue()
        {
            //First, deselect any selection
            foreach (CheckBoxTextBox cb in pnlControls.Controls)
            {
                // Clearing first makes the result depend only on the selection list, not on
                // earlier checks.
                cb.Checked = false;
            }

            //Next make the selection
            foreach (System.Collections.Generic.KeyValuePair<string,string> kvp in _selectedKeyValuePairs)
            {
                foreach (CheckBoxTextBox cb in pnlControls.Controls)
                {
                    // Exact, case-sensitive key match. Only the first box with that key is set, so
                    // with a repeated key the later boxes stay unchecked. The selected value
                    // replaces the parsed value after trimming.
                    if (cb.Label == kvp.Key)
                    {
                        cb.Checked = true;
                        cb.Text = kvp.Value.Trim();
                        break;
                    }
                }
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlControls = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.AutoScroll = true;
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlControls.Location = new System.Drawing.Point(0, 0);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(150, 150);
            this.pnlControls.TabIndex = 0;
            this.pnlControls.WrapContents = false;
            // 
            // RawEventIDSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlControls);
            this.Name = "RawEventIDSelectControl";
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
