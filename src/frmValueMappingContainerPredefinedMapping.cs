/*
 * Dialog that replaces the value mappings of a ValueMappingContainer with one of five predefined
 * tables: offset, multiply, limit, absolute value or inverse. On load it stacks the three option
 * panels in one spot and shows only the panel for the checked radio button, and radioButton_Click
 * keeps this in step as the user picks another option. When OK is pressed, ValidateInput checks
 * the text fields of the chosen option. OKButtonClicked then builds the list of key/value pairs,
 * hands it to the container passed to the constructor, and closes. The absolute value and inverse
 * options need no input and have no panel.
 */
using WelreRel.Common;
using WelreRel.Common.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    public class frmValueMappingContainerPredefinedMapping : frmDialogBase
    {
        /// <summary>
        /// Receives the generated pairs through SetKeyValuePairs. It is set once in the constructor
        /// and used only when OK succeeds.
        /// </summary>
        WelreRel.Client.GUI.UserControls.ValueMappingContainer _vmc;

        public frmValueMappingContainerPredefinedMapping(WelreRel.Client.GUI.UserControls.ValueMappingContainer vmc)
        {
            InitializeComponent();

            _vmc = vmc;
        }

        private void frmValueMappingContainerPredefinedMapping_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Title = _clientSettings.GetLanguageString("frmValueMappingContainerPredefinedMapping");
                // Turns off the base dialog's apply button, so the mapping is written once on OK
                // and the dialog then closes.
                HasApplyButton = false;

                // pnlOffset must be positioned first, because PositionOptionsPanel sizes every
                // panel from pnlOffset.Top. The other two panels then take their height from its
                // updated position.
                PositionOptionsPanel(pnlOffset);
                PositionOptionsPanel(pnlMultiply);
                PositionOptionsPanel(pnlLimit);

                // Called directly with null args, which the handler never reads, to show the panel
                // for the option checked in the designer (rbtnOffset).
                radioButton_Click(this, null);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Predefined Mapping window", ex);
                // If loading fails, the error is logged and the dialog closes without showing any
                // options.
                this.Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns false with a localized message when the text of the chosen option does not parse
        /// as a double. Options without inputs always pass. Only the checked option's fields are
        /// tested, so leftover text in hidden panels is ignored.
        /// </summary>
        private bool ValidateInput(out string errMsg)
        {
            bool retVal = true;

            errMsg = "";

            double val;

            if (rbtnOffset.Checked == true)
            {
                if (!Helper.DoubleTryParseMultiCulture(txtOffset.Text, out val))
                {
                    errMsg = errMsg + _clientSettings.GetLanguageString("infoErrValueInvalid");
                    retVal = false;
                }
            }
            else if (rbtnMultiply.Checked == true)
            {
                if (!Helper.DoubleTryParseMultiCulture(txtFactor.Text, out val))
                {
                    errMsg = errMsg + _clientSettings.GetLanguageString("infoErrValueInvalid");
                    retVal = false;
                }
            }
            else if (rbtnLimit.Checked == true)
            {
                double dLowLimit, dHighLimit;

                // The short-circuit || skips the high parse when the low parse fails, so neither
                // value is definitely assigned afterwards. That is why both are parsed again in
                // the next step, once both are known to be valid.
                if (!Helper.DoubleTryParseMultiCulture(txtLowLimit.Text, out dLowLimit) ||
                        !Helper.DoubleTryParseMultiCulture(txtHighLimit.Text, out dHighLimit))
                {
                    errMsg = errMsg + _clientSettings.GetLanguageString("infoErrValueInvalid");
                    retVal = false;
                }

                if (retVal)
                {
                    Helper.DoubleTryParseMultiCulture(txtLowLimit.Text, out dLowLimit);
                    Helper.DoubleTryParseMultiCulture(txtHighLimit.Text, out dHighLimit);

                    // Equal limits are rejected as well as reversed ones. For example, low 5 with
                    // high 5 fails, while low 5 with high 6 passes.
                    if (dLowLimit >= dHighLimit)
                    {
                        errMsg = errMsg + _clientSettings.GetLanguageString("infoErrHighLimitMustBeGreaterThanLowLimit");
                        retVal = false;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Runs when OK is pressed. Validation comes first because the limit branch below ignores
        /// the parse results and relies on both fields being valid numbers.
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string errMsg;

                //  Validates input - Important because below code is depending on valid input
                if (!ValidateInput(out errMsg))
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoErrInvalidInputCorrect"),
                        errMsg, System.Drawing.SystemIcons.Exclamation, 10000);
                    // Returning here leaves the dialog open so the user can correct the input. The
                    // finally block still restores the cursor.
                    return;
                }

                List<WelreRel.Common.Entities.MappingKeyValuePair> tmpList = new List<WelreRel.Common.Entities.MappingKeyValuePair>();

                WelreRel.Common.Entities.MappingKeyValuePair tmpItem;

                if (rbtnOffset.Checked == true)
                {
                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = "0";
                    // Offset is a single pair whose value is the text exactly as typed, not a
                    // reformatted number.
                    tmpItem.Value = txtOffset.Text;
                    tmpList.Add(tmpItem);
                }
                else if (rbtnMultiply.Checked == true)
                {
                    // Multiply is two pairs, 0→0 and 1→factor, so both lie on the line value =
                    // factor × key.
                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = "0";
                    tmpItem.Value = "0";
                    tmpList.Add(tmpItem);

                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = "1";
                    tmpItem.Value = txtFactor.Text;
                    tmpList.Add(tmpItem);
                }
                else if (rbtnLimit.Checked == true)
                {
                    // Builds four pairs that hold values flat outside the range. For low 10 and
                    // high 20, the keys are 9.9, 10, 20 and 20.1 with values 10, 10, 20 and 20.
                    // These numbers are written with ToString in the current culture, unlike the
                    // offset and factor text, which is passed as typed.
                    double dLowLimit, dHighLimit;

                    Helper.DoubleTryParseMultiCulture(txtLowLimit.Text, out dLowLimit);
                    Helper.DoubleTryParseMultiCulture(txtHighLimit.Text, out dHighLimit);

                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = (dLowLimit - 0.1).ToString();
                    tmpItem.Value = dLowLimit.ToString();
                    tmpList.Add(tmpItem);

                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = dLowLimit.ToString();
                    tmpItem.Value = dLowLimit.ToString();
                    tmpList.Add(tmpItem);

                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = dHighLimit.ToString();
                    tmpItem.Value = dHighLimit.ToString();
                    tmpList.Add(tmpItem);

                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = (dHighLimit + 0.1).ToString();
                    tmpItem.Value = dHighLimit.ToString();
                    tmpList.Add(tmpItem);
                }
                else if (rbtnAbsoluteValue.Checked == true)
                {
                    // The pairs (-1,1), (0,0) and (1,1) lie on value = |key|.
                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = "-1";
                    tmpItem.Value = "1";
                    tmpList.Add(tmpItem);

                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = "0";
                    tmpItem.Value = "0";
                    tmpList.Add(tmpItem);

                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = "1";
                    tmpItem.Value = "1";
                    tmpList.Add(tmpItem);
                }
                else if (rbtnInverse.Checked == true)
                {
                    // The pairs (-1,1), (0,0) and (1,-1) lie on value = -key.
                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = "-1";
                    tmpItem.Value = "1";
                    tmpList.Add(tmpItem);

                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = "0";
                    tmpItem.Value = "0";
                    tmpList.Add(tmpItem);

                    tmpItem = new WelreRel.Common.Entities.MappingKeyValuePair();
                    tmpItem.Key = "1";
                    tmpItem.Value = "-1";
                    tmpList.Add(tmpItem);
                }

                // Replaces the container's pairs with the new list. The dialog closes only if this
                // call returns without throwing.
                _vmc.SetKeyValuePairs(tmpList);

                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the dialog stays open, since Close is
                // skipped.
                ErrHandler.Instance.LogError("An error occured when creating value mapping table", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Places a panel at the shared options spot, 20 pixels below the options line label and as
        /// wide as it, then hides it. The height is taken from pnlOffset.Top rather than p.Top, so
        /// the result depends on pnlOffset having been placed first.
        /// </summary>
        void PositionOptionsPanel(Panel p)
        {
            p.Left = 3;
            p.Top = lineLabelPredefinedMappingOptions.Top + 20;
            p.Width = lineLabelPredefinedMappingOptions.Width;
            p.Height = this.pnlMain.Height - pnlOffset.Top;
            p.Visible = false;
        }

        /// <summary>
        /// Shared Click handler for all five radio buttons. It hides every option panel, then shows
        /// the one matching the checked option. Absolute value and inverse have no inputs, so
        /// choosing either leaves no panel visible.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            try
            {
                pnlOffset.Visible = false;
                pnlMultiply.Visible = false;
                pnlLimit.Visible = false;

                if (rbtnOffset.Checked == true)
                {
                    pnlOffset.Visible = true;
                }
                else if (rbtnMultiply.Checked == true)
                {
                    pnlMultiply.Visible = true;
                }
                else if (rbtnLimit.Checked == true)
                {
                    pnlLimit.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting radio button", ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValueMappingContainerPredefinedMapping));
            this.label1 = new System.Windows.Forms.Label();
            this.rbtnOffset = new System.Windows.Forms.RadioButton();
            this.rbtnMultiply = new System.Windows.Forms.RadioButton();
            this.rbtnAbsoluteValue = new System.Windows.Forms.RadioButton();
            this.rbtnInverse = new System.Windows.Forms.RadioButton();
            this.rbtnLimit = new System.Windows.Forms.RadioButton();
            this.lineLabelPredefinedMappingOptions = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.pnlOffset = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOffset = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlMultiply = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFactor = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlLimit = new System.Windows.Forms.Panel();
            this.txtHighLimit = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLowLimit = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlOffset.SuspendLayout();
            this.pnlMultiply.SuspendLayout();
            this.pnlLimit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.pnlLimit);
            this.pnlMain.Controls.Add(this.pnlMultiply);
            this.pnlMain.Controls.Add(this.pnlOffset);
            this.pnlMain.Controls.Add(this.lineLabelPredefinedMappingOptions);
            this.pnlMain.Controls.Add(this.rbtnLimit);
            this.pnlMain.Controls.Add(this.rbtnInverse);
            this.pnlMain.Controls.Add(this.rbtnAbsoluteValue);
            this.pnlMain.Controls.Add(this.rbtnMultiply);
            this.pnlMain.Controls.Add(this.rbtnOffset);
            this.pnlMain.Controls.Add(this.label1);
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbtnOffset
            // 
            resources.ApplyResources(this.rbtnOffset, "rbtnOffset");
            this.rbtnOffset.Checked = true;
            this.rbtnOffset.Name = "rbtnOffset";
            this.rbtnOffset.TabStop = true;
            this.rbtnOffset.UseVisualStyleBackColor = true;
            this.rbtnOffset.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // rbtnMultiply
            // 
            resources.ApplyResources(this.rbtnMultiply, "rbtnMultiply");
            this.rbtnMultiply.Name = "rbtnMultiply";
            this.rbtnMultiply.UseVisualStyleBackColor = true;
            this.rbtnMultiply.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // rbtnAbsoluteValue
            // 
            resources.ApplyResources(this.rbtnAbsoluteValue, "rbtnAbsoluteValue");
            this.rbtnAbsoluteValue.Name = "rbtnAbsoluteValue";
            this.rbtnAbsoluteValue.UseVisualStyleBackColor = true;
            this.rbtnAbsoluteValue.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // rbtnInverse
            // 
            resources.ApplyResources(this.rbtnInverse, "rbtnInverse");
            this.rbtnInverse.Name = "rbtnInverse";
            this.rbtnInverse.UseVisualStyleBackColor = true;
            this.rbtnInverse.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // rbtnLimit
            // 
            resources.ApplyResources(this.rbtnLimit, "rbtnLimit");
            this.rbtnLimit.Name = "rbtnLimit";
            this.rbtnLimit.UseVisualStyleBackColor = true;
            this.rbtnLimit.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // lineLabelPredefinedMappingOptions
            // 
            resources.ApplyResources(this.lineLabelPredefinedMappingOptions, "lineLabelPredefinedMappingOptions");
            this.lineLabelPredefinedMappingOptions.Name = "lineLabelPredefinedMappingOptions";
            // 
            // pnlOffset
            // 
            resources.ApplyResources(this.pnlOffset, "pnlOffset");
            this.pnlOffset.Controls.Add(this.label3);
            this.pnlOffset.Controls.Add(this.txtOffset);
            this.pnlOffset.Controls.Add(this.label2);
            this.pnlOffset.Name = "pnlOffset";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtOffset
            // 
            resources.ApplyResources(this.txtOffset, "txtOffset");
            this.txtOffset.Name = "txtOffset";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlMultiply
            // 
            resources.ApplyResources(this.pnlMultiply, "pnlMultiply");
            this.pnlMultiply.Controls.Add(this.label4);
            this.pnlMultiply.Controls.Add(this.txtFactor);
            this.pnlMultiply.Controls.Add(this.label5);
            this.pnlMultiply.Name = "pnlMultiply";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtFactor
            // 
            resources.ApplyResources(this.txtFactor, "txtFactor");
            this.txtFactor.Name = "txtFactor";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // pnlLimit
            // 
            resources.ApplyResources(this.pnlLimit, "pnlLimit");
            this.pnlLimit.Controls.Add(this.txtHighLimit);
            this.pnlLimit.Controls.Add(this.label8);
            this.pnlLimit.Controls.Add(this.label6);
            this.pnlLimit.Controls.Add(this.txtLowLimit);
            this.pnlLimit.Controls.Add(this.label7);
            this.pnlLimit.Name = "pnlLimit";
            // 
            // txtHighLimit
            // 
            resources.ApplyResources(this.txtHighLimit, "txtHighLimit");
            this.txtHighLimit.Name = "txtHighLimit";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtLowLimit
            // 
            resources.ApplyResources(this.txtLowLimit, "txtLowLimit");
            this.txtLowLimit.Name = "txtLowLimit";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // frmValueMappingContainerPredefinedMapping
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmValueMappingContainerPredefinedMapping";
            this.Load += new System.EventHandler(this.frmValueMappingContainerPredefinedMapping_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlOffset.ResumeLayout(false);
            this.pnlOffset.PerformLayout();
            this.pnlMultiply.ResumeLayout(false);
            this.pnlMultiply.PerformLayout();
            this.pnlLimit.ResumeLayout(false);
            this.pnlLimit.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private Label label1;
        private WelreRel.Client.GUI.UserControls.LineLabelControl lineLabelPredefinedMappingOptions;
        /// <summary>
        /// The five option buttons are read in the same offset, multiply, limit order by
        /// ValidateInput, OKButtonClicked and radioButton_Click. OKButtonClicked additionally
        /// checks absolute value and inverse.
        /// </summary>
        private RadioButton rbtnLimit;
        private RadioButton rbtnInverse;
        private RadioButton rbtnAbsoluteValue;
        private RadioButton rbtnMultiply;
        private RadioButton rbtnOffset;
        /// <summary>
        /// pnlOffset, pnlMultiply and pnlLimit share one position set by PositionOptionsPanel. Only
        /// the panel for the checked option is visible at any time.
        /// </summary>
        private Panel pnlOffset;
        private Label label3;
        /// <summary>
        /// Its text is copied verbatim into the single offset pair after it parses as a double.
        /// </summary>
        private TextBox txtOffset;
        private Label label2;
        private Panel pnlLimit;
        /// <summary>
        /// txtHighLimit and txtLowLimit must both parse, and low must be strictly less than high,
        /// before the four limit pairs are built.
        /// </summary>
        private TextBox txtHighLimit;
        private Label label8;
        private Label label6;
        private TextBox txtLowLimit;
        private Label label7;
        private Panel pnlMultiply;
        private Label label4;
        /// <summary>
        /// Its text becomes the value for key 1 in the multiply table, unchanged from what was
        /// typed.
        /// </summary>
        private TextBox txtFactor;
        private Label label5;
    }
}
