/*
 * Combines a check box and a text box in one control, and the CheckedChanged handler keeps the
 * text box enabled only while the box is checked. Label, Text and Checked read and write the inner
 * controls directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// A check box named Label followed by a text box holding Text. The text can be edited only
    /// while the box is checked.
    /// </summary>
    public class CheckBoxTextBox : UserControl
    {
        private CheckBox chkSelect;
        private TextBox txtValue;

        public CheckBoxTextBox()
        {
            InitializeComponent();
            // InitializeComponent leaves the box unchecked without raising CheckedChanged, so this
            // line disables the text box once to match.
            txtValue.Enabled = chkSelect.Checked;
        }

        /// <summary>
        /// Text of the check box.
        /// </summary>
        public string Label
        {
            get { return chkSelect.Text; }
            set { chkSelect.Text = value; }
        }

        /// <summary>
        /// Text of the text box.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // Setting Text from code works even while the box is unchecked, because only editing
            // by the user is blocked.
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public bool Checked
        {
            get { return chkSelect.Checked; }
            set { chkSelect.Checked = value; }
        }

        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            txtValue.Enabled = chkSelect.Checked;
        }

        private void InitializeComponent()
        {
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // chkSelect
            // 
            this.chkSelect.AutoEllipsis = true;
            this.chkSelect.Location = new System.Drawing.Point(3, 2);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(110, 20);
            this.chkSelect.TabIndex = 0;
            this.chkSelect.UseMnemonic = false;
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(116, 2);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(131, 20);
            this.txtValue.TabIndex = 1;
            // 
            // CheckBoxTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.chkSelect);
            this.Name = "CheckBoxTextBox";
            this.Size = new System.Drawing.Size(250, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
