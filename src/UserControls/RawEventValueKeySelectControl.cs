using System;
using System.Windows.Forms;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// User control listing the keys of a raw event string as radio buttons,  
    /// used to select the key whose value is matched with device values.  
    /// </summary>
    public class RawEventValueKeySelectControl : UserControl
    {
        private string _rawString = "";
        private string _keyValueSetSeparator = ";";
        private string _keyValueSeparator = ":";
        /// <summary>
        /// Remembered key name, re-selected whenever the radio buttons are rebuilt.
        /// </summary>
        private string _valueKeyName = "";

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel pnlControls;

        /// <summary>
        /// Constructor
        /// </summary>
        public RawEventValueKeySelectControl()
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
                // A rebuild recreates every radio button, so it is skipped when the value has not
                // changed.
                if (_rawString != value)
                {
                    _rawString = value;
                    UpdatePanel();
                }
            }
        }

        /// <summary>
        /// Key/Value Set separator string (i.e. instance separator)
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
        /// Key/Value separator string (i.e. value separator)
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
        /// The current value for the key used to match with device values
        /// </summary>
        public string ValueKeyName
        {
            get
            {
                // If no button is checked, the last stored name is returned, even when that key is
                // absent from the current raw string.
                foreach (RadioButton rb in pnlControls.Controls)
                {
                    if (rb.Checked)
                    {
                        _valueKeyName = rb.Text;
                        break;
                    }
                }
                return _valueKeyName;
            }
            set
            {
                // Stored even when no button matches, so it is selected later once a raw string
                // containing that key is loaded.
                _valueKeyName = value;
                SelectKey();
            }
        }

        /// <summary>
        /// Update the list of radio buttons based on the raw string.
        /// </summary>
        private void UpdatePanel()
        {
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> kvpList = Helper.GetRawEventKeyValuePairs(_rawString, _keyValueSetSeparator, _keyValueSeparator);
            for (int i = pnlControls.Controls.Count - 1; i >= 0; i--)
                pnlControls.Controls[i].Dispose();
            pnlControls.Controls.Clear();
            for (int i = 0; i < kvpList.Count; i++)
            {
                RadioButton rb = new RadioButton();
                rb.Margin = new Padding(6, 0, 6, 0);
                rb.Text = kvpList[i].Key;
                rb.Checked = false;
                pnlControls.Controls.Add(rb);
            }

            // Re-selects the remembered key after the rebuild.
            SelectKey();
        }

        /// <summary>
        /// Select the radio button associated with the key name.
        /// </summary>
        private void SelectKey()
        {
            foreach (RadioButton rb in pnlControls.Controls)
            {
                // Clearing all buttons first ensures none stays checked when the name matches no
                // key.
                rb.Checked = false;
            }

            foreach (RadioButton rb in pnlControls.Controls)
            {
                // Exact, case-sensitive match. With a repeated key, only the first button is
                // checked.
                if (rb.Text == _valueKeyName)
                {
                    rb.Checked = true;
                    break;
                }
            }
        }


        private void pnlControls_Resize(object sender, EventArgs e)
        {
            try
            {
                // Layout is suspended so that all width changes are applied in one pass. The
                // ResumeLayout call in finally ensures layout is never left suspended.
                pnlControls.SuspendLayout();
                foreach (Control c in pnlControls.Controls)
                {
                    // Each radio button follows the panel width, minus 50 px.
                    c.Width = pnlControls.Width - 50;
                }
            }
            catch { }
            finally
            {
                pnlControls.ResumeLayout();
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
            this.pnlControls.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(150, 150);
            this.pnlControls.TabIndex = 0;
            this.pnlControls.WrapContents = false;
            this.pnlControls.Resize += new System.EventHandler(this.pnlControls_Resize);
            // 
            // RawEventValueKeySelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlControls);
            this.Name = "RawEventValueKeySelectControl";
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
