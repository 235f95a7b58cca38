namespace WelreRel.Client.GUI
{
    partial class frmSchedule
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSchedule));
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddEvent = new System.Windows.Forms.Button();
            this.pnlScheduleTop = new System.Windows.Forms.Panel();
            this.oneTimeEventBtn = new System.Windows.Forms.Button();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.picDevice = new System.Windows.Forms.PictureBox();
            this.pnlScheduleEvents = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSchedule = new System.Windows.Forms.Panel();
            this.pnlRules = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtnRuleOr = new System.Windows.Forms.RadioButton();
            this.rbtnRuleAnd = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnAddRule = new System.Windows.Forms.Button();
            this.pnlSelectedRules = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlLinkedDevices = new System.Windows.Forms.Panel();
            this.lstChkLinkedDevices = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlLinkedScheduleModes = new System.Windows.Forms.Panel();
            this.lstChkLinkedScheduleModes = new System.Windows.Forms.CheckedListBox();
            this.rbtnModesSelected = new System.Windows.Forms.RadioButton();
            this.rbtnModesAll = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlScheduleTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
            this.pnlSchedule.SuspendLayout();
            this.pnlRules.SuspendLayout();
            this.pnlLinkedDevices.SuspendLayout();
            this.pnlLinkedScheduleModes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlLinkedScheduleModes);
            this.pnlMain.Controls.Add(this.pnlRules);
            this.pnlMain.Controls.Add(this.pnlLinkedDevices);
            this.pnlMain.Controls.Add(this.picDevice);
            this.pnlMain.Controls.Add(this.pnlSchedule);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnAddEvent
            // 
            this.btnAddEvent.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleEventAdd_16;
            resources.ApplyResources(this.btnAddEvent, "btnAddEvent");
            this.btnAddEvent.Name = "btnAddEvent";
            this.btnAddEvent.UseVisualStyleBackColor = true;
            this.btnAddEvent.Click += new System.EventHandler(this.btnAddEvent_Click);
            // 
            // pnlScheduleTop
            // 
            this.pnlScheduleTop.Controls.Add(this.oneTimeEventBtn);
            this.pnlScheduleTop.Controls.Add(this.chkEnabled);
            this.pnlScheduleTop.Controls.Add(this.label1);
            this.pnlScheduleTop.Controls.Add(this.btnAddEvent);
            this.pnlScheduleTop.Controls.Add(this.txtName);
            resources.ApplyResources(this.pnlScheduleTop, "pnlScheduleTop");
            this.pnlScheduleTop.Name = "pnlScheduleTop";
            this.pnlScheduleTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlScheduleTop_Paint);
            // 
            // oneTimeEventBtn
            // 
            this.oneTimeEventBtn.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleEventAdd_16;
            resources.ApplyResources(this.oneTimeEventBtn, "oneTimeEventBtn");
            this.oneTimeEventBtn.Name = "oneTimeEventBtn";
            this.oneTimeEventBtn.UseVisualStyleBackColor = true;
            this.oneTimeEventBtn.Click += new System.EventHandler(this.oneTimeEventBtn_Click);
            // 
            // chkEnabled
            // 
            resources.ApplyResources(this.chkEnabled, "chkEnabled");
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // picDevice
            // 
            resources.ApplyResources(this.picDevice, "picDevice");
            this.picDevice.Image = global::WelreRel.Client.GUI.Properties.Resources.Schedule_48;
            this.picDevice.Name = "picDevice";
            this.picDevice.TabStop = false;
            // 
            // pnlScheduleEvents
            // 
            resources.ApplyResources(this.pnlScheduleEvents, "pnlScheduleEvents");
            this.pnlScheduleEvents.BackColor = System.Drawing.SystemColors.Window;
            this.pnlScheduleEvents.Name = "pnlScheduleEvents";
            this.pnlScheduleEvents.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlScheduleEvents_Paint);
            // 
            // pnlSchedule
            // 
            this.pnlSchedule.Controls.Add(this.pnlScheduleEvents);
            this.pnlSchedule.Controls.Add(this.pnlScheduleTop);
            resources.ApplyResources(this.pnlSchedule, "pnlSchedule");
            this.pnlSchedule.Name = "pnlSchedule";
            // 
            // pnlRules
            // 
            this.pnlRules.Controls.Add(this.label5);
            this.pnlRules.Controls.Add(this.rbtnRuleOr);
            this.pnlRules.Controls.Add(this.rbtnRuleAnd);
            this.pnlRules.Controls.Add(this.label3);
            this.pnlRules.Controls.Add(this.btnAddRule);
            this.pnlRules.Controls.Add(this.pnlSelectedRules);
            this.pnlRules.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlRules, "pnlRules");
            this.pnlRules.Name = "pnlRules";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rbtnRuleOr
            // 
            resources.ApplyResources(this.rbtnRuleOr, "rbtnRuleOr");
            this.rbtnRuleOr.Name = "rbtnRuleOr";
            this.rbtnRuleOr.TabStop = true;
            this.rbtnRuleOr.UseVisualStyleBackColor = true;
            // 
            // rbtnRuleAnd
            // 
            resources.ApplyResources(this.rbtnRuleAnd, "rbtnRuleAnd");
            this.rbtnRuleAnd.Checked = true;
            this.rbtnRuleAnd.Name = "rbtnRuleAnd";
            this.rbtnRuleAnd.TabStop = true;
            this.rbtnRuleAnd.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnAddRule
            // 
            this.btnAddRule.Image = global::WelreRel.Client.GUI.Properties.Resources.RuleAdd_16;
            resources.ApplyResources(this.btnAddRule, "btnAddRule");
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.UseVisualStyleBackColor = true;
            this.btnAddRule.Click += new System.EventHandler(this.btnAddRule_Click);
            // 
            // pnlSelectedRules
            // 
            resources.ApplyResources(this.pnlSelectedRules, "pnlSelectedRules");
            this.pnlSelectedRules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelectedRules.Name = "pnlSelectedRules";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlLinkedDevices
            // 
            this.pnlLinkedDevices.Controls.Add(this.lstChkLinkedDevices);
            this.pnlLinkedDevices.Controls.Add(this.label4);
            resources.ApplyResources(this.pnlLinkedDevices, "pnlLinkedDevices");
            this.pnlLinkedDevices.Name = "pnlLinkedDevices";
            // 
            // lstChkLinkedDevices
            // 
            resources.ApplyResources(this.lstChkLinkedDevices, "lstChkLinkedDevices");
            this.lstChkLinkedDevices.CheckOnClick = true;
            this.lstChkLinkedDevices.FormattingEnabled = true;
            this.lstChkLinkedDevices.Name = "lstChkLinkedDevices";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pnlLinkedScheduleModes
            // 
            this.pnlLinkedScheduleModes.Controls.Add(this.lstChkLinkedScheduleModes);
            this.pnlLinkedScheduleModes.Controls.Add(this.rbtnModesSelected);
            this.pnlLinkedScheduleModes.Controls.Add(this.rbtnModesAll);
            this.pnlLinkedScheduleModes.Controls.Add(this.label6);
            resources.ApplyResources(this.pnlLinkedScheduleModes, "pnlLinkedScheduleModes");
            this.pnlLinkedScheduleModes.Name = "pnlLinkedScheduleModes";
            // 
            // lstChkLinkedScheduleModes
            // 
            resources.ApplyResources(this.lstChkLinkedScheduleModes, "lstChkLinkedScheduleModes");
            this.lstChkLinkedScheduleModes.CheckOnClick = true;
            this.lstChkLinkedScheduleModes.FormattingEnabled = true;
            this.lstChkLinkedScheduleModes.Name = "lstChkLinkedScheduleModes";
            // 
            // rbtnModesSelected
            // 
            resources.ApplyResources(this.rbtnModesSelected, "rbtnModesSelected");
            this.rbtnModesSelected.Name = "rbtnModesSelected";
            this.rbtnModesSelected.TabStop = true;
            this.rbtnModesSelected.UseVisualStyleBackColor = true;
            this.rbtnModesSelected.CheckedChanged += new System.EventHandler(this.rbtnModes_CheckedChanged);
            // 
            // rbtnModesAll
            // 
            resources.ApplyResources(this.rbtnModesAll, "rbtnModesAll");
            this.rbtnModesAll.Name = "rbtnModesAll";
            this.rbtnModesAll.TabStop = true;
            this.rbtnModesAll.UseVisualStyleBackColor = true;
            this.rbtnModesAll.CheckedChanged += new System.EventHandler(this.rbtnModes_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // frmSchedule
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmSchedule";
            this.Load += new System.EventHandler(this.frmSchedule_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlScheduleTop.ResumeLayout(false);
            this.pnlScheduleTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
            this.pnlSchedule.ResumeLayout(false);
            this.pnlRules.ResumeLayout(false);
            this.pnlRules.PerformLayout();
            this.pnlLinkedDevices.ResumeLayout(false);
            this.pnlLinkedDevices.PerformLayout();
            this.pnlLinkedScheduleModes.ResumeLayout(false);
            this.pnlLinkedScheduleModes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlScheduleTop;
        private System.Windows.Forms.Button btnAddEvent;
        private System.Windows.Forms.FlowLayoutPanel pnlScheduleEvents;
        private System.Windows.Forms.PictureBox picDevice;
        private System.Windows.Forms.Panel pnlSchedule;
        private System.Windows.Forms.Panel pnlRules;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel pnlSelectedRules;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnAddRule;
        private System.Windows.Forms.Panel pnlLinkedDevices;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox lstChkLinkedDevices;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.RadioButton rbtnRuleOr;
        private System.Windows.Forms.RadioButton rbtnRuleAnd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlLinkedScheduleModes;
        private System.Windows.Forms.CheckedListBox lstChkLinkedScheduleModes;
        private System.Windows.Forms.RadioButton rbtnModesSelected;
        private System.Windows.Forms.RadioButton rbtnModesAll;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button oneTimeEventBtn;
    }
}
