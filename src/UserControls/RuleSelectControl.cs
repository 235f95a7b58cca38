using System;
using System.Windows.Forms;
using BitFactory.Logging;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Group box for a rule with a Rule name and an Options link that will open the Rule Options window.
    /// </summary>
    public class RuleSelectControl : UserControl
    {
        private LocalEntityRule _rule;
        /// <summary>
        /// Set to true only when the Options window reports a change. Nothing in this control
        /// resets it.
        /// </summary>
        public bool _isModified = false;

        private System.ComponentModel.IContainer components;
        private CheckBox chkRule;
        private LinkLabel lnkRuleOptions;

        /// <summary>
        /// Constructor with loaded rule to manage.
        /// </summary>
        /// <param name="rule">Rule loaded</param>
        public RuleSelectControl(LocalEntityRule rule)
        {
            InitializeComponent();
            _rule = rule;

            // The caption shows the rule name and is refreshed after an edit changes it.
            chkRule.Text = _rule.Name;

            // The handler is called by hand so that height and widths are set before the first
            // real resize. The null event args are never read.
            RuleSelectControl_Resize(this, null);  //To force resizing events to work.
        }

        /// <summary>
        /// Checked status of the Rule
        /// </summary>
        public bool Checked
        {
            get { return chkRule.Checked; }
            set { chkRule.Checked = value; }
        }

        /// <summary>
        /// Indicator if Edit changes have been made.
        /// </summary>
        public bool IsModified
        {
            get { return _isModified; }
            set
            {
                _isModified = value;
            }
        }

        /// <summary>
        /// Get the Rule - if updated, this will be the updated Rule.
        /// </summary>
        public LocalEntityRule Rule
        {
            get { return _rule; }
        }

        /// <summary>
        /// Resize controls within the group box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RuleSelectControl_Resize(object sender, EventArgs e)
        {
            try
            {
                // Height is locked to the check box. Width stretches from this control's left edge
                // to the parent's right edge. The check box fills up to the Options link.
                this.Height = chkRule.Height;
                if (this.Parent != null)
                {
                    // Changing the size here raises Resize again. The second pass computes the
                    // same sizes, so it settles.
                    this.Width = this.Parent.Width - this.Left;
                }
                chkRule.Width = lnkRuleOptions.Left - chkRule.Left;
            }
            catch (Exception err)
            {
                // Errors are logged rather than thrown because this runs during layout.
                ErrHandler.Instance.LogError("An error occured when resizing RuleSelectControl", err);
            }
        }
        
        /// <summary>
        /// Click event of the Options link.  Open the Option window to edit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRuleOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Shown modally with this control as owner. The held rule is replaced only when
                // the window reports a change, so closing without changes keeps the original.
                frmRule ruleWindow = new frmRule(_rule);
                ruleWindow.ShowDialog(this);
                if (ruleWindow != null)
                {
                    if (ruleWindow.RuleModified)
                    {
                        _rule = ruleWindow.Rule;
                        chkRule.Text = _rule.Name;
                        _isModified = true;
                    }
                    ruleWindow.Close();
                }
            }
            catch (Exception err)
            {
                ErrHandler.Instance.LogError("An error occured when opening Rule Option window", err);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleSelectControl));
            this.chkRule = new System.Windows.Forms.CheckBox();
            this.lnkRuleOptions = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // chkRule
            // 
            resources.ApplyResources(this.chkRule, "chkRule");
            this.chkRule.Name = "chkRule";
            this.chkRule.UseMnemonic = false;
            this.chkRule.UseVisualStyleBackColor = true;
            // 
            // lnkRuleOptions
            // 
            this.lnkRuleOptions.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            resources.ApplyResources(this.lnkRuleOptions, "lnkRuleOptions");
            this.lnkRuleOptions.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRuleOptions.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkRuleOptions.Name = "lnkRuleOptions";
            this.lnkRuleOptions.TabStop = true;
            this.lnkRuleOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRuleOptions_LinkClicked);
            // 
            // RuleSelectControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkRuleOptions);
            this.Controls.Add(this.chkRule);
            this.Name = "RuleSelectControl";
            this.Resize += new System.EventHandler(this.RuleSelectControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
