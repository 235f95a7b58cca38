namespace WelreRel.Client.GUI
{
	partial class frmRule
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
	private void InitializeComponent()
	{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRule));
			this.picDevice = new System.Windows.Forms.PictureBox();
			this.cmbDataSource = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblHysteresisUnit = new System.Windows.Forms.Label();
			this.txtHysteresis = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.lblRuleDescription = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblValueUnitLessThan = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.rbtnEqualTo = new System.Windows.Forms.RadioButton();
			this.rbtnGreaterThan = new System.Windows.Forms.RadioButton();
			this.rbtnLessThan = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.txtDummyLessThan = new System.Windows.Forms.TextBox();
			this.txtDummyGreaterThan = new System.Windows.Forms.TextBox();
			this.txtDummyEqual = new System.Windows.Forms.TextBox();
			this.lblValueUnitGreaterThan = new System.Windows.Forms.Label();
			this.lblValueUnitEqualTo = new System.Windows.Forms.Label();
			this.lblMinFulfilledDurationHelp = new System.Windows.Forms.Label();
			this.lblMinFulfilledDurationUnit = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tmeMinFulfilledDuration = new WelreRel.Client.GUI.UserControls.TimeInputControl();
			this.cmbValue = new System.Windows.Forms.ComboBox();
			this.lblValueUnitNotEqualTo = new System.Windows.Forms.Label();
			this.rbtnNotEqualTo = new System.Windows.Forms.RadioButton();
			this.txtDummyNotEqual = new System.Windows.Forms.TextBox();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Controls.Add(this.lblValueUnitNotEqualTo);
			this.pnlMain.Controls.Add(this.rbtnNotEqualTo);
			this.pnlMain.Controls.Add(this.cmbValue);
			this.pnlMain.Controls.Add(this.tmeMinFulfilledDuration);
			this.pnlMain.Controls.Add(this.lblMinFulfilledDurationHelp);
			this.pnlMain.Controls.Add(this.lblMinFulfilledDurationUnit);
			this.pnlMain.Controls.Add(this.label6);
			this.pnlMain.Controls.Add(this.lblValueUnitEqualTo);
			this.pnlMain.Controls.Add(this.lblValueUnitGreaterThan);
			this.pnlMain.Controls.Add(this.label9);
			this.pnlMain.Controls.Add(this.lblHysteresisUnit);
			this.pnlMain.Controls.Add(this.txtHysteresis);
			this.pnlMain.Controls.Add(this.label7);
			this.pnlMain.Controls.Add(this.lblRuleDescription);
			this.pnlMain.Controls.Add(this.label5);
			this.pnlMain.Controls.Add(this.lblValueUnitLessThan);
			this.pnlMain.Controls.Add(this.txtValue);
			this.pnlMain.Controls.Add(this.rbtnEqualTo);
			this.pnlMain.Controls.Add(this.rbtnGreaterThan);
			this.pnlMain.Controls.Add(this.rbtnLessThan);
			this.pnlMain.Controls.Add(this.label2);
			this.pnlMain.Controls.Add(this.label1);
			this.pnlMain.Controls.Add(this.cmbDataSource);
			this.pnlMain.Controls.Add(this.picDevice);
			this.pnlMain.Controls.Add(this.txtDummyLessThan);
			this.pnlMain.Controls.Add(this.txtDummyGreaterThan);
			this.pnlMain.Controls.Add(this.txtDummyEqual);
			this.pnlMain.Controls.Add(this.txtDummyNotEqual);
			// 
			// infoControl1
			// 
			resources.ApplyResources(this.infoControl1, "infoControl1");
			// 
			// picDevice
			// 
			resources.ApplyResources(this.picDevice, "picDevice");
			this.picDevice.Image = global::WelreRel.Client.GUI.Properties.Resources.Rule_48;
			this.picDevice.Name = "picDevice";
			this.picDevice.TabStop = false;
			// 
			// cmbDataSource
			// 
			resources.ApplyResources(this.cmbDataSource, "cmbDataSource");
			this.cmbDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataSource.FormattingEnabled = true;
			this.cmbDataSource.Name = "cmbDataSource";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// lblHysteresisUnit
			// 
			resources.ApplyResources(this.lblHysteresisUnit, "lblHysteresisUnit");
			this.lblHysteresisUnit.Name = "lblHysteresisUnit";
			// 
			// txtHysteresis
			// 
			resources.ApplyResources(this.txtHysteresis, "txtHysteresis");
			this.txtHysteresis.Name = "txtHysteresis";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// lblRuleDescription
			// 
			resources.ApplyResources(this.lblRuleDescription, "lblRuleDescription");
			this.lblRuleDescription.Name = "lblRuleDescription";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// lblValueUnitLessThan
			// 
			resources.ApplyResources(this.lblValueUnitLessThan, "lblValueUnitLessThan");
			this.lblValueUnitLessThan.Name = "lblValueUnitLessThan";
			// 
			// txtValue
			// 
			resources.ApplyResources(this.txtValue, "txtValue");
			this.txtValue.Name = "txtValue";
			this.txtValue.Leave += new System.EventHandler(this.UpdateControlsEvent);
			// 
			// rbtnEqualTo
			// 
			resources.ApplyResources(this.rbtnEqualTo, "rbtnEqualTo");
			this.rbtnEqualTo.Name = "rbtnEqualTo";
			this.rbtnEqualTo.UseVisualStyleBackColor = true;
			this.rbtnEqualTo.Click += new System.EventHandler(this.UpdateControlsEvent);
			// 
			// rbtnGreaterThan
			// 
			resources.ApplyResources(this.rbtnGreaterThan, "rbtnGreaterThan");
			this.rbtnGreaterThan.Name = "rbtnGreaterThan";
			this.rbtnGreaterThan.UseVisualStyleBackColor = true;
			this.rbtnGreaterThan.Click += new System.EventHandler(this.UpdateControlsEvent);
			// 
			// rbtnLessThan
			// 
			resources.ApplyResources(this.rbtnLessThan, "rbtnLessThan");
			this.rbtnLessThan.Checked = true;
			this.rbtnLessThan.Name = "rbtnLessThan";
			this.rbtnLessThan.TabStop = true;
			this.rbtnLessThan.UseVisualStyleBackColor = true;
			this.rbtnLessThan.Click += new System.EventHandler(this.UpdateControlsEvent);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtDummyLessThan
			// 
			resources.ApplyResources(this.txtDummyLessThan, "txtDummyLessThan");
			this.txtDummyLessThan.Name = "txtDummyLessThan";
			this.txtDummyLessThan.ReadOnly = true;
			this.txtDummyLessThan.TabStop = false;
			// 
			// txtDummyGreaterThan
			// 
			resources.ApplyResources(this.txtDummyGreaterThan, "txtDummyGreaterThan");
			this.txtDummyGreaterThan.Name = "txtDummyGreaterThan";
			this.txtDummyGreaterThan.ReadOnly = true;
			this.txtDummyGreaterThan.TabStop = false;
			// 
			// txtDummyEqual
			// 
			resources.ApplyResources(this.txtDummyEqual, "txtDummyEqual");
			this.txtDummyEqual.Name = "txtDummyEqual";
			this.txtDummyEqual.ReadOnly = true;
			this.txtDummyEqual.TabStop = false;
			// 
			// lblValueUnitGreaterThan
			// 
			resources.ApplyResources(this.lblValueUnitGreaterThan, "lblValueUnitGreaterThan");
			this.lblValueUnitGreaterThan.Name = "lblValueUnitGreaterThan";
			// 
			// lblValueUnitEqualTo
			// 
			resources.ApplyResources(this.lblValueUnitEqualTo, "lblValueUnitEqualTo");
			this.lblValueUnitEqualTo.Name = "lblValueUnitEqualTo";
			// 
			// lblMinFulfilledDurationHelp
			// 
			resources.ApplyResources(this.lblMinFulfilledDurationHelp, "lblMinFulfilledDurationHelp");
			this.lblMinFulfilledDurationHelp.Name = "lblMinFulfilledDurationHelp";
			// 
			// lblMinFulfilledDurationUnit
			// 
			resources.ApplyResources(this.lblMinFulfilledDurationUnit, "lblMinFulfilledDurationUnit");
			this.lblMinFulfilledDurationUnit.Name = "lblMinFulfilledDurationUnit";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// tmeMinFulfilledDuration
			// 
			resources.ApplyResources(this.tmeMinFulfilledDuration, "tmeMinFulfilledDuration");
			this.tmeMinFulfilledDuration.MaxTime = System.TimeSpan.Parse("23:59:59");
			this.tmeMinFulfilledDuration.Name = "tmeMinFulfilledDuration";
			this.tmeMinFulfilledDuration.Time = new System.DateTime(((long)(0)));
			this.tmeMinFulfilledDuration.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
			this.tmeMinFulfilledDuration.Leave += new System.EventHandler(this.UpdateControlsEvent);
			// 
			// cmbValue
			// 
			resources.ApplyResources(this.cmbValue, "cmbValue");
			this.cmbValue.FormattingEnabled = true;
			this.cmbValue.Name = "cmbValue";
			this.cmbValue.Leave += new System.EventHandler(this.UpdateControlsEvent);
			// 
			// lblValueUnitNotEqualTo
			// 
			resources.ApplyResources(this.lblValueUnitNotEqualTo, "lblValueUnitNotEqualTo");
			this.lblValueUnitNotEqualTo.Name = "lblValueUnitNotEqualTo";
			// 
			// rbtnNotEqualTo
			// 
			resources.ApplyResources(this.rbtnNotEqualTo, "rbtnNotEqualTo");
			this.rbtnNotEqualTo.Name = "rbtnNotEqualTo";
			this.rbtnNotEqualTo.UseVisualStyleBackColor = true;
			this.rbtnNotEqualTo.Click += new System.EventHandler(this.UpdateControlsEvent);
			// 
			// txtDummyNotEqual
			// 
			resources.ApplyResources(this.txtDummyNotEqual, "txtDummyNotEqual");
			this.txtDummyNotEqual.Name = "txtDummyNotEqual";
			this.txtDummyNotEqual.ReadOnly = true;
			this.txtDummyNotEqual.TabStop = false;
			// 
			// frmRule
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "frmRule";
			this.Load += new System.EventHandler(this.frmRule_Load);
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
			this.ResumeLayout(false);

	}

        #endregion

        private System.Windows.Forms.PictureBox picDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDataSource;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblHysteresisUnit;
        private System.Windows.Forms.TextBox txtHysteresis;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblRuleDescription;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblValueUnitLessThan;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.RadioButton rbtnEqualTo;
        private System.Windows.Forms.RadioButton rbtnGreaterThan;
        private System.Windows.Forms.RadioButton rbtnLessThan;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDummyLessThan;
        private System.Windows.Forms.TextBox txtDummyEqual;
        private System.Windows.Forms.TextBox txtDummyGreaterThan;
        private System.Windows.Forms.Label lblValueUnitEqualTo;
        private System.Windows.Forms.Label lblValueUnitGreaterThan;
        private System.Windows.Forms.Label lblMinFulfilledDurationHelp;
        private System.Windows.Forms.Label lblMinFulfilledDurationUnit;
        private System.Windows.Forms.Label label6;
        private UserControls.TimeInputControl tmeMinFulfilledDuration;
        private System.Windows.Forms.ComboBox cmbValue;
        private System.Windows.Forms.Label lblValueUnitNotEqualTo;
        private System.Windows.Forms.RadioButton rbtnNotEqualTo;
        private System.Windows.Forms.TextBox txtDummyNotEqual;
    }
}
