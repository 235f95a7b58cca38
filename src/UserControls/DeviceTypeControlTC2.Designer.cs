namespace WelreRel.Client.GUI.UserControls
{
    partial class DeviceTypeControlTC2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceTypeControlTC2));
            this.label9 = new System.Windows.Forms.Label();
            this.cmbDeviceModel = new System.Windows.Forms.ComboBox();
            this.cmbHouseCode = new System.Windows.Forms.ComboBox();
            this.lblUnitCode = new System.Windows.Forms.Label();
            this.lblHouseCode = new System.Windows.Forms.Label();
            this.txtUnitCode = new System.Windows.Forms.NumericUpDown();
            this.lblRemoteControlCode = new System.Windows.Forms.Label();
            this.txtRemoteControlCode = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.chkDip1 = new System.Windows.Forms.CheckBox();
            this.chkDip2 = new System.Windows.Forms.CheckBox();
            this.chkDip3 = new System.Windows.Forms.CheckBox();
            this.chkDip6 = new System.Windows.Forms.CheckBox();
            this.chkDip5 = new System.Windows.Forms.CheckBox();
            this.chkDip4 = new System.Windows.Forms.CheckBox();
            this.chkDip9 = new System.Windows.Forms.CheckBox();
            this.chkDip8 = new System.Windows.Forms.CheckBox();
            this.chkDip7 = new System.Windows.Forms.CheckBox();
            this.chkDip10 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlDipSwitches = new System.Windows.Forms.Panel();
            this.cmbDeviceFeatures = new System.Windows.Forms.ComboBox();
            this.lblDeviceFeatures = new System.Windows.Forms.Label();
            this.pnlCodes = new System.Windows.Forms.Panel();
            this.btnLearn = new System.Windows.Forms.Button();
            this.lblDeviceModelNotSupported = new System.Windows.Forms.Label();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.txtProtocol = new System.Windows.Forms.TextBox();
            this.lnkDeviceCodes = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteControlCode)).BeginInit();
            this.pnlDipSwitches.SuspendLayout();
            this.pnlCodes.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbDeviceModel
            // 
            this.cmbDeviceModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceModel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDeviceModel, "cmbDeviceModel");
            this.cmbDeviceModel.Name = "cmbDeviceModel";
            // 
            // cmbHouseCode
            // 
            this.cmbHouseCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHouseCode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHouseCode, "cmbHouseCode");
            this.cmbHouseCode.Name = "cmbHouseCode";
            // 
            // lblUnitCode
            // 
            resources.ApplyResources(this.lblUnitCode, "lblUnitCode");
            this.lblUnitCode.Name = "lblUnitCode";
            // 
            // lblHouseCode
            // 
            resources.ApplyResources(this.lblHouseCode, "lblHouseCode");
            this.lblHouseCode.Name = "lblHouseCode";
            // 
            // txtUnitCode
            // 
            resources.ApplyResources(this.txtUnitCode, "txtUnitCode");
            this.txtUnitCode.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtUnitCode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtUnitCode.Name = "txtUnitCode";
            this.txtUnitCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblRemoteControlCode
            // 
            resources.ApplyResources(this.lblRemoteControlCode, "lblRemoteControlCode");
            this.lblRemoteControlCode.Name = "lblRemoteControlCode";
            // 
            // txtRemoteControlCode
            // 
            resources.ApplyResources(this.txtRemoteControlCode, "txtRemoteControlCode");
            this.txtRemoteControlCode.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtRemoteControlCode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRemoteControlCode.Name = "txtRemoteControlCode";
            this.txtRemoteControlCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chkDip1
            // 
            resources.ApplyResources(this.chkDip1, "chkDip1");
            this.chkDip1.Name = "chkDip1";
            this.chkDip1.UseVisualStyleBackColor = true;
            // 
            // chkDip2
            // 
            resources.ApplyResources(this.chkDip2, "chkDip2");
            this.chkDip2.Name = "chkDip2";
            this.chkDip2.UseVisualStyleBackColor = true;
            // 
            // chkDip3
            // 
            resources.ApplyResources(this.chkDip3, "chkDip3");
            this.chkDip3.Name = "chkDip3";
            this.chkDip3.UseVisualStyleBackColor = true;
            // 
            // chkDip6
            // 
            resources.ApplyResources(this.chkDip6, "chkDip6");
            this.chkDip6.Name = "chkDip6";
            this.chkDip6.UseVisualStyleBackColor = true;
            // 
            // chkDip5
            // 
            resources.ApplyResources(this.chkDip5, "chkDip5");
            this.chkDip5.Name = "chkDip5";
            this.chkDip5.UseVisualStyleBackColor = true;
            // 
            // chkDip4
            // 
            resources.ApplyResources(this.chkDip4, "chkDip4");
            this.chkDip4.Name = "chkDip4";
            this.chkDip4.UseVisualStyleBackColor = true;
            // 
            // chkDip9
            // 
            resources.ApplyResources(this.chkDip9, "chkDip9");
            this.chkDip9.Name = "chkDip9";
            this.chkDip9.UseVisualStyleBackColor = true;
            // 
            // chkDip8
            // 
            resources.ApplyResources(this.chkDip8, "chkDip8");
            this.chkDip8.Name = "chkDip8";
            this.chkDip8.UseVisualStyleBackColor = true;
            // 
            // chkDip7
            // 
            resources.ApplyResources(this.chkDip7, "chkDip7");
            this.chkDip7.Name = "chkDip7";
            this.chkDip7.UseVisualStyleBackColor = true;
            // 
            // chkDip10
            // 
            resources.ApplyResources(this.chkDip10, "chkDip10");
            this.chkDip10.Name = "chkDip10";
            this.chkDip10.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // pnlDipSwitches
            // 
            this.pnlDipSwitches.Controls.Add(this.label2);
            this.pnlDipSwitches.Controls.Add(this.chkDip1);
            this.pnlDipSwitches.Controls.Add(this.chkDip2);
            this.pnlDipSwitches.Controls.Add(this.label12);
            this.pnlDipSwitches.Controls.Add(this.chkDip3);
            this.pnlDipSwitches.Controls.Add(this.label13);
            this.pnlDipSwitches.Controls.Add(this.chkDip4);
            this.pnlDipSwitches.Controls.Add(this.label7);
            this.pnlDipSwitches.Controls.Add(this.chkDip5);
            this.pnlDipSwitches.Controls.Add(this.label8);
            this.pnlDipSwitches.Controls.Add(this.chkDip6);
            this.pnlDipSwitches.Controls.Add(this.label10);
            this.pnlDipSwitches.Controls.Add(this.chkDip7);
            this.pnlDipSwitches.Controls.Add(this.label11);
            this.pnlDipSwitches.Controls.Add(this.chkDip8);
            this.pnlDipSwitches.Controls.Add(this.label6);
            this.pnlDipSwitches.Controls.Add(this.chkDip9);
            this.pnlDipSwitches.Controls.Add(this.label5);
            this.pnlDipSwitches.Controls.Add(this.chkDip10);
            this.pnlDipSwitches.Controls.Add(this.label4);
            this.pnlDipSwitches.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlDipSwitches, "pnlDipSwitches");
            this.pnlDipSwitches.Name = "pnlDipSwitches";
            // 
            // cmbDeviceFeatures
            // 
            this.cmbDeviceFeatures.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceFeatures.FormattingEnabled = true;
            this.cmbDeviceFeatures.Items.AddRange(new object[] {
            resources.GetString("cmbDeviceFeatures.Items"),
            resources.GetString("cmbDeviceFeatures.Items1"),
            resources.GetString("cmbDeviceFeatures.Items2")});
            resources.ApplyResources(this.cmbDeviceFeatures, "cmbDeviceFeatures");
            this.cmbDeviceFeatures.Name = "cmbDeviceFeatures";
            // 
            // lblDeviceFeatures
            // 
            resources.ApplyResources(this.lblDeviceFeatures, "lblDeviceFeatures");
            this.lblDeviceFeatures.Name = "lblDeviceFeatures";
            // 
            // pnlCodes
            // 
            this.pnlCodes.Controls.Add(this.btnLearn);
            this.pnlCodes.Controls.Add(this.cmbHouseCode);
            this.pnlCodes.Controls.Add(this.cmbDeviceFeatures);
            this.pnlCodes.Controls.Add(this.txtUnitCode);
            this.pnlCodes.Controls.Add(this.lblDeviceFeatures);
            this.pnlCodes.Controls.Add(this.lblHouseCode);
            this.pnlCodes.Controls.Add(this.lblUnitCode);
            this.pnlCodes.Controls.Add(this.lblRemoteControlCode);
            this.pnlCodes.Controls.Add(this.txtRemoteControlCode);
            resources.ApplyResources(this.pnlCodes, "pnlCodes");
            this.pnlCodes.Name = "pnlCodes";
            // 
            // btnLearn
            // 
            resources.ApplyResources(this.btnLearn, "btnLearn");
            this.btnLearn.Name = "btnLearn";
            this.btnLearn.UseVisualStyleBackColor = true;
            this.btnLearn.Click += new System.EventHandler(this.btnLearn_Click);
            // 
            // lblDeviceModelNotSupported
            // 
            this.lblDeviceModelNotSupported.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblDeviceModelNotSupported, "lblDeviceModelNotSupported");
            this.lblDeviceModelNotSupported.Name = "lblDeviceModelNotSupported";
            // 
            // lblProtocol
            // 
            resources.ApplyResources(this.lblProtocol, "lblProtocol");
            this.lblProtocol.Name = "lblProtocol";
            // 
            // txtProtocol
            // 
            resources.ApplyResources(this.txtProtocol, "txtProtocol");
            this.txtProtocol.Name = "txtProtocol";
            this.txtProtocol.ReadOnly = true;
            this.txtProtocol.TabStop = false;
            // 
            // lnkDeviceCodes
            // 
            this.lnkDeviceCodes.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            resources.ApplyResources(this.lnkDeviceCodes, "lnkDeviceCodes");
            this.lnkDeviceCodes.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkDeviceCodes.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkDeviceCodes.Name = "lnkDeviceCodes";
            this.lnkDeviceCodes.TabStop = true;
            this.lnkDeviceCodes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDeviceCodes_LinkClicked);
            // 
            // DeviceTypeControlTC2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkDeviceCodes);
            this.Controls.Add(this.txtProtocol);
            this.Controls.Add(this.lblProtocol);
            this.Controls.Add(this.lblDeviceModelNotSupported);
            this.Controls.Add(this.pnlCodes);
            this.Controls.Add(this.pnlDipSwitches);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbDeviceModel);
            this.Name = "DeviceTypeControlTC2";
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteControlCode)).EndInit();
            this.pnlDipSwitches.ResumeLayout(false);
            this.pnlDipSwitches.PerformLayout();
            this.pnlCodes.ResumeLayout(false);
            this.pnlCodes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbDeviceModel;
        private System.Windows.Forms.ComboBox cmbHouseCode;
        private System.Windows.Forms.Label lblUnitCode;
        private System.Windows.Forms.Label lblHouseCode;
        private System.Windows.Forms.NumericUpDown txtUnitCode;
        private System.Windows.Forms.Label lblRemoteControlCode;
        private System.Windows.Forms.NumericUpDown txtRemoteControlCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkDip1;
        private System.Windows.Forms.CheckBox chkDip2;
        private System.Windows.Forms.CheckBox chkDip3;
        private System.Windows.Forms.CheckBox chkDip6;
        private System.Windows.Forms.CheckBox chkDip5;
        private System.Windows.Forms.CheckBox chkDip4;
        private System.Windows.Forms.CheckBox chkDip9;
        private System.Windows.Forms.CheckBox chkDip8;
        private System.Windows.Forms.CheckBox chkDip7;
        private System.Windows.Forms.CheckBox chkDip10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnlDipSwitches;
        private System.Windows.Forms.ComboBox cmbDeviceFeatures;
        private System.Windows.Forms.Label lblDeviceFeatures;
        private System.Windows.Forms.Panel pnlCodes;
        private System.Windows.Forms.Button btnLearn;
        private System.Windows.Forms.Label lblDeviceModelNotSupported;
        private System.Windows.Forms.Label lblProtocol;
        private System.Windows.Forms.TextBox txtProtocol;
        private System.Windows.Forms.LinkLabel lnkDeviceCodes;
    }
}
