using WelreRel.Client.GUI.UserControls;
namespace WelreRel.Client.GUI
{
    partial class frmDeviceOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviceOptions));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDeviceSchedule = new System.Windows.Forms.TabPage();
            this.pnlScheduleEvents = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlScheduleTop = new System.Windows.Forms.Panel();
            this.oneTimeEventBtn = new System.Windows.Forms.Button();
            this.picDevice = new System.Windows.Forms.PictureBox();
            this.btnAddEvent = new System.Windows.Forms.Button();
            this.tabLinkedSchedules = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLinkedSchedulesHelp = new System.Windows.Forms.Label();
            this.btnAddSchedule = new System.Windows.Forms.Button();
            this.pnlLinkedSchedules = new System.Windows.Forms.FlowLayoutPanel();
            this.rbtnUseMultipleSchedules = new System.Windows.Forms.RadioButton();
            this.rbtnUseDeviceScheduleOnly = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.tabFunctions = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.chkUseSameSunriseSunsetOffset = new System.Windows.Forms.CheckBox();
            this.lblSunsetOffset = new System.Windows.Forms.Label();
            this.txtSunsetOffset = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.chkTurnOnAtSunset = new System.Windows.Forms.CheckBox();
            this.chkTurnOffAtSunrise = new System.Windows.Forms.CheckBox();
            this.lineLabelControl1 = new LineLabelControl();
            this.lblSunriseSunsetOffset = new System.Windows.Forms.Label();
            this.lblSunriseSunsetOffsetHelp2 = new System.Windows.Forms.Label();
            this.lblSunriseSunsetOffsetHelp1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSunriseSunsetOffset = new System.Windows.Forms.NumericUpDown();
            this.chkTreatHolidayAsSaturday = new System.Windows.Forms.CheckBox();
            this.chkTakeSunriseSunsetIntoConsideration = new System.Windows.Forms.CheckBox();
            this.tabIdentification = new System.Windows.Forms.TabPage();
            this.lblWelreRelID = new System.Windows.Forms.Label();
            this.btnManageDeviceGroups = new System.Windows.Forms.Button();
            this.lblDeviceGroup = new System.Windows.Forms.Label();
            this.cmbDeviceGroup = new System.Windows.Forms.ComboBox();
            this.lineLabelControl2 = new LineLabelControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPowerConsumption = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.lblAllowAutoSyncHelp = new System.Windows.Forms.Label();
            this.chkAllowAutoSync = new System.Windows.Forms.CheckBox();
            this.chkShowDeviceInOtherClients = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSwitchingDelay = new TimeInputControl();
            this.rbtnSwitchingDelayDeviceSpecific = new System.Windows.Forms.RadioButton();
            this.rbtnSwitchingDelayGeneral = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.lblSendRetries = new System.Windows.Forms.Label();
            this.txtSendCount = new System.Windows.Forms.NumericUpDown();
            this.rbtnSendCountDeviceSpecific = new System.Windows.Forms.RadioButton();
            this.rbtnSendCountGeneral = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkStateControllerManually = new System.Windows.Forms.CheckBox();
            this.chkStateControllerScenario = new System.Windows.Forms.CheckBox();
            this.chkStateControllerSchedule = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rbtnDeviceEnabled = new System.Windows.Forms.RadioButton();
            this.rbtnDeviceDisabled = new System.Windows.Forms.RadioButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDeviceSchedule.SuspendLayout();
            this.pnlScheduleTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
            this.tabLinkedSchedules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabFunctions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSunsetOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSunriseSunsetOffset)).BeginInit();
            this.tabIdentification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabAdvanced.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCount)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDeviceSchedule);
            this.tabControl1.Controls.Add(this.tabLinkedSchedules);
            this.tabControl1.Controls.Add(this.tabFunctions);
            this.tabControl1.Controls.Add(this.tabIdentification);
            this.tabControl1.Controls.Add(this.tabAdvanced);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabDeviceSchedule
            // 
            this.tabDeviceSchedule.Controls.Add(this.pnlScheduleEvents);
            this.tabDeviceSchedule.Controls.Add(this.pnlScheduleTop);
            resources.ApplyResources(this.tabDeviceSchedule, "tabDeviceSchedule");
            this.tabDeviceSchedule.Name = "tabDeviceSchedule";
            this.tabDeviceSchedule.UseVisualStyleBackColor = true;
            // 
            // pnlScheduleEvents
            // 
            resources.ApplyResources(this.pnlScheduleEvents, "pnlScheduleEvents");
            this.pnlScheduleEvents.BackColor = System.Drawing.SystemColors.Window;
            this.pnlScheduleEvents.Name = "pnlScheduleEvents";
            // 
            // pnlScheduleTop
            // 
            this.pnlScheduleTop.Controls.Add(this.oneTimeEventBtn);
            this.pnlScheduleTop.Controls.Add(this.picDevice);
            this.pnlScheduleTop.Controls.Add(this.btnAddEvent);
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
            // picDevice
            // 
            resources.ApplyResources(this.picDevice, "picDevice");
            this.picDevice.Image = global::WelreRel.Client.GUI.Properties.Resources.Device_48;
            this.picDevice.Name = "picDevice";
            this.picDevice.TabStop = false;
            // 
            // btnAddEvent
            // 
            this.btnAddEvent.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleEventAdd_16;
            resources.ApplyResources(this.btnAddEvent, "btnAddEvent");
            this.btnAddEvent.Name = "btnAddEvent";
            this.btnAddEvent.UseVisualStyleBackColor = true;
            this.btnAddEvent.Click += new System.EventHandler(this.btnAddEvent_Click);
            this.btnAddEvent.MouseEnter += new System.EventHandler(this.btnAddEvent_MouseEnter);
            this.btnAddEvent.MouseLeave += new System.EventHandler(this.btnAddEvent_MouseLeave);
            // 
            // tabLinkedSchedules
            // 
            this.tabLinkedSchedules.Controls.Add(this.pictureBox1);
            this.tabLinkedSchedules.Controls.Add(this.lblLinkedSchedulesHelp);
            this.tabLinkedSchedules.Controls.Add(this.btnAddSchedule);
            this.tabLinkedSchedules.Controls.Add(this.pnlLinkedSchedules);
            this.tabLinkedSchedules.Controls.Add(this.rbtnUseMultipleSchedules);
            this.tabLinkedSchedules.Controls.Add(this.rbtnUseDeviceScheduleOnly);
            this.tabLinkedSchedules.Controls.Add(this.label5);
            resources.ApplyResources(this.tabLinkedSchedules, "tabLinkedSchedules");
            this.tabLinkedSchedules.Name = "tabLinkedSchedules";
            this.tabLinkedSchedules.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::WelreRel.Client.GUI.Properties.Resources.Device_48;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblLinkedSchedulesHelp
            // 
            resources.ApplyResources(this.lblLinkedSchedulesHelp, "lblLinkedSchedulesHelp");
            this.lblLinkedSchedulesHelp.Name = "lblLinkedSchedulesHelp";
            // 
            // btnAddSchedule
            // 
            resources.ApplyResources(this.btnAddSchedule, "btnAddSchedule");
            this.btnAddSchedule.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleAdd_16;
            this.btnAddSchedule.Name = "btnAddSchedule";
            this.btnAddSchedule.UseVisualStyleBackColor = true;
            this.btnAddSchedule.Click += new System.EventHandler(this.btnAddSchedule_Click);
            // 
            // pnlLinkedSchedules
            // 
            resources.ApplyResources(this.pnlLinkedSchedules, "pnlLinkedSchedules");
            this.pnlLinkedSchedules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLinkedSchedules.Name = "pnlLinkedSchedules";
            // 
            // rbtnUseMultipleSchedules
            // 
            resources.ApplyResources(this.rbtnUseMultipleSchedules, "rbtnUseMultipleSchedules");
            this.rbtnUseMultipleSchedules.Name = "rbtnUseMultipleSchedules";
            this.rbtnUseMultipleSchedules.UseVisualStyleBackColor = true;
            this.rbtnUseMultipleSchedules.CheckedChanged += new System.EventHandler(this.UpdateLinkedScheduleControls);
            // 
            // rbtnUseDeviceScheduleOnly
            // 
            resources.ApplyResources(this.rbtnUseDeviceScheduleOnly, "rbtnUseDeviceScheduleOnly");
            this.rbtnUseDeviceScheduleOnly.Checked = true;
            this.rbtnUseDeviceScheduleOnly.Name = "rbtnUseDeviceScheduleOnly";
            this.rbtnUseDeviceScheduleOnly.TabStop = true;
            this.rbtnUseDeviceScheduleOnly.UseVisualStyleBackColor = true;
            this.rbtnUseDeviceScheduleOnly.CheckedChanged += new System.EventHandler(this.UpdateLinkedScheduleControls);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tabFunctions
            // 
            this.tabFunctions.Controls.Add(this.label13);
            this.tabFunctions.Controls.Add(this.label14);
            this.tabFunctions.Controls.Add(this.numericUpDown1);
            this.tabFunctions.Controls.Add(this.label8);
            this.tabFunctions.Controls.Add(this.chkUseSameSunriseSunsetOffset);
            this.tabFunctions.Controls.Add(this.lblSunsetOffset);
            this.tabFunctions.Controls.Add(this.txtSunsetOffset);
            this.tabFunctions.Controls.Add(this.label10);
            this.tabFunctions.Controls.Add(this.pictureBox4);
            this.tabFunctions.Controls.Add(this.chkTurnOnAtSunset);
            this.tabFunctions.Controls.Add(this.chkTurnOffAtSunrise);
            this.tabFunctions.Controls.Add(this.lineLabelControl1);
            this.tabFunctions.Controls.Add(this.lblSunriseSunsetOffset);
            this.tabFunctions.Controls.Add(this.lblSunriseSunsetOffsetHelp2);
            this.tabFunctions.Controls.Add(this.lblSunriseSunsetOffsetHelp1);
            this.tabFunctions.Controls.Add(this.label2);
            this.tabFunctions.Controls.Add(this.txtSunriseSunsetOffset);
            this.tabFunctions.Controls.Add(this.chkTreatHolidayAsSaturday);
            this.tabFunctions.Controls.Add(this.chkTakeSunriseSunsetIntoConsideration);
            resources.ApplyResources(this.tabFunctions, "tabFunctions");
            this.tabFunctions.Name = "tabFunctions";
            this.tabFunctions.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.numericUpDown1.Name = "numericUpDown1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // chkUseSameSunriseSunsetOffset
            // 
            resources.ApplyResources(this.chkUseSameSunriseSunsetOffset, "chkUseSameSunriseSunsetOffset");
            this.chkUseSameSunriseSunsetOffset.Name = "chkUseSameSunriseSunsetOffset";
            this.chkUseSameSunriseSunsetOffset.UseVisualStyleBackColor = true;
            // 
            // lblSunsetOffset
            // 
            resources.ApplyResources(this.lblSunsetOffset, "lblSunsetOffset");
            this.lblSunsetOffset.Name = "lblSunsetOffset";
            // 
            // txtSunsetOffset
            // 
            resources.ApplyResources(this.txtSunsetOffset, "txtSunsetOffset");
            this.txtSunsetOffset.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtSunsetOffset.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.txtSunsetOffset.Name = "txtSunsetOffset";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = global::WelreRel.Client.GUI.Properties.Resources.Device_48;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // chkTurnOnAtSunset
            // 
            resources.ApplyResources(this.chkTurnOnAtSunset, "chkTurnOnAtSunset");
            this.chkTurnOnAtSunset.Name = "chkTurnOnAtSunset";
            this.chkTurnOnAtSunset.UseVisualStyleBackColor = true;
            // 
            // chkTurnOffAtSunrise
            // 
            resources.ApplyResources(this.chkTurnOffAtSunrise, "chkTurnOffAtSunrise");
            this.chkTurnOffAtSunrise.Name = "chkTurnOffAtSunrise";
            this.chkTurnOffAtSunrise.UseVisualStyleBackColor = true;
            // 
            // lineLabelControl1
            // 
            resources.ApplyResources(this.lineLabelControl1, "lineLabelControl1");
            this.lineLabelControl1.Name = "lineLabelControl1";
            // 
            // lblSunriseSunsetOffset
            // 
            resources.ApplyResources(this.lblSunriseSunsetOffset, "lblSunriseSunsetOffset");
            this.lblSunriseSunsetOffset.Name = "lblSunriseSunsetOffset";
            // 
            // lblSunriseSunsetOffsetHelp2
            // 
            resources.ApplyResources(this.lblSunriseSunsetOffsetHelp2, "lblSunriseSunsetOffsetHelp2");
            this.lblSunriseSunsetOffsetHelp2.Name = "lblSunriseSunsetOffsetHelp2";
            // 
            // lblSunriseSunsetOffsetHelp1
            // 
            resources.ApplyResources(this.lblSunriseSunsetOffsetHelp1, "lblSunriseSunsetOffsetHelp1");
            this.lblSunriseSunsetOffsetHelp1.Name = "lblSunriseSunsetOffsetHelp1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtSunriseSunsetOffset
            // 
            resources.ApplyResources(this.txtSunriseSunsetOffset, "txtSunriseSunsetOffset");
            this.txtSunriseSunsetOffset.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtSunriseSunsetOffset.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.txtSunriseSunsetOffset.Name = "txtSunriseSunsetOffset";
            // 
            // chkTreatHolidayAsSaturday
            // 
            resources.ApplyResources(this.chkTreatHolidayAsSaturday, "chkTreatHolidayAsSaturday");
            this.chkTreatHolidayAsSaturday.Name = "chkTreatHolidayAsSaturday";
            this.chkTreatHolidayAsSaturday.UseVisualStyleBackColor = true;
            // 
            // chkTakeSunriseSunsetIntoConsideration
            // 
            resources.ApplyResources(this.chkTakeSunriseSunsetIntoConsideration, "chkTakeSunriseSunsetIntoConsideration");
            this.chkTakeSunriseSunsetIntoConsideration.Name = "chkTakeSunriseSunsetIntoConsideration";
            this.chkTakeSunriseSunsetIntoConsideration.UseVisualStyleBackColor = true;
            this.chkTakeSunriseSunsetIntoConsideration.Click += new System.EventHandler(this.chkTakeSunriseSunsetIntoConsideration_Click);
            // 
            // tabIdentification
            // 
            this.tabIdentification.Controls.Add(this.lblWelreRelID);
            this.tabIdentification.Controls.Add(this.btnManageDeviceGroups);
            this.tabIdentification.Controls.Add(this.lblDeviceGroup);
            this.tabIdentification.Controls.Add(this.cmbDeviceGroup);
            this.tabIdentification.Controls.Add(this.lineLabelControl2);
            this.tabIdentification.Controls.Add(this.label6);
            this.tabIdentification.Controls.Add(this.txtPowerConsumption);
            this.tabIdentification.Controls.Add(this.label7);
            this.tabIdentification.Controls.Add(this.pictureBox2);
            this.tabIdentification.Controls.Add(this.txtDescription);
            this.tabIdentification.Controls.Add(this.label3);
            this.tabIdentification.Controls.Add(this.txtName);
            this.tabIdentification.Controls.Add(this.label1);
            resources.ApplyResources(this.tabIdentification, "tabIdentification");
            this.tabIdentification.Name = "tabIdentification";
            this.tabIdentification.UseVisualStyleBackColor = true;
            // 
            // lblWelreRelID
            // 
            resources.ApplyResources(this.lblWelreRelID, "lblWelreRelID");
            this.lblWelreRelID.Name = "lblWelreRelID";
            // 
            // btnManageDeviceGroups
            // 
            resources.ApplyResources(this.btnManageDeviceGroups, "btnManageDeviceGroups");
            this.btnManageDeviceGroups.Name = "btnManageDeviceGroups";
            this.btnManageDeviceGroups.UseVisualStyleBackColor = true;
            this.btnManageDeviceGroups.Click += new System.EventHandler(this.btnManageDeviceGroups_Click);
            // 
            // lblDeviceGroup
            // 
            resources.ApplyResources(this.lblDeviceGroup, "lblDeviceGroup");
            this.lblDeviceGroup.Name = "lblDeviceGroup";
            // 
            // cmbDeviceGroup
            // 
            this.cmbDeviceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceGroup.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDeviceGroup, "cmbDeviceGroup");
            this.cmbDeviceGroup.Name = "cmbDeviceGroup";
            // 
            // lineLabelControl2
            // 
            resources.ApplyResources(this.lineLabelControl2, "lineLabelControl2");
            this.lineLabelControl2.Name = "lineLabelControl2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtPowerConsumption
            // 
            resources.ApplyResources(this.txtPowerConsumption, "txtPowerConsumption");
            this.txtPowerConsumption.Name = "txtPowerConsumption";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::WelreRel.Client.GUI.Properties.Resources.Device_48;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // tabAdvanced
            // 
            this.tabAdvanced.Controls.Add(this.lblAllowAutoSyncHelp);
            this.tabAdvanced.Controls.Add(this.chkAllowAutoSync);
            this.tabAdvanced.Controls.Add(this.chkShowDeviceInOtherClients);
            this.tabAdvanced.Controls.Add(this.panel3);
            this.tabAdvanced.Controls.Add(this.panel2);
            this.tabAdvanced.Controls.Add(this.panel1);
            this.tabAdvanced.Controls.Add(this.pictureBox3);
            resources.ApplyResources(this.tabAdvanced, "tabAdvanced");
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.UseVisualStyleBackColor = true;
            // 
            // lblAllowAutoSyncHelp
            // 
            resources.ApplyResources(this.lblAllowAutoSyncHelp, "lblAllowAutoSyncHelp");
            this.lblAllowAutoSyncHelp.Name = "lblAllowAutoSyncHelp";
            // 
            // chkAllowAutoSync
            // 
            resources.ApplyResources(this.chkAllowAutoSync, "chkAllowAutoSync");
            this.chkAllowAutoSync.Name = "chkAllowAutoSync";
            this.chkAllowAutoSync.UseVisualStyleBackColor = true;
            // 
            // chkShowDeviceInOtherClients
            // 
            resources.ApplyResources(this.chkShowDeviceInOtherClients, "chkShowDeviceInOtherClients");
            this.chkShowDeviceInOtherClients.Name = "chkShowDeviceInOtherClients";
            this.chkShowDeviceInOtherClients.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.txtSwitchingDelay);
            this.panel3.Controls.Add(this.rbtnSwitchingDelayDeviceSpecific);
            this.panel3.Controls.Add(this.rbtnSwitchingDelayGeneral);
            this.panel3.Controls.Add(this.label11);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtSwitchingDelay
            // 
            resources.ApplyResources(this.txtSwitchingDelay, "txtSwitchingDelay");
            this.txtSwitchingDelay.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.txtSwitchingDelay.Name = "txtSwitchingDelay";
            this.txtSwitchingDelay.Time = new System.DateTime(((long)(0)));
            this.txtSwitchingDelay.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // rbtnSwitchingDelayDeviceSpecific
            // 
            resources.ApplyResources(this.rbtnSwitchingDelayDeviceSpecific, "rbtnSwitchingDelayDeviceSpecific");
            this.rbtnSwitchingDelayDeviceSpecific.Name = "rbtnSwitchingDelayDeviceSpecific";
            this.rbtnSwitchingDelayDeviceSpecific.TabStop = true;
            this.rbtnSwitchingDelayDeviceSpecific.UseVisualStyleBackColor = true;
            this.rbtnSwitchingDelayDeviceSpecific.Click += new System.EventHandler(this.UpdateSwitchingDelayControls);
            // 
            // rbtnSwitchingDelayGeneral
            // 
            resources.ApplyResources(this.rbtnSwitchingDelayGeneral, "rbtnSwitchingDelayGeneral");
            this.rbtnSwitchingDelayGeneral.Name = "rbtnSwitchingDelayGeneral";
            this.rbtnSwitchingDelayGeneral.TabStop = true;
            this.rbtnSwitchingDelayGeneral.UseVisualStyleBackColor = true;
            this.rbtnSwitchingDelayGeneral.Click += new System.EventHandler(this.UpdateSwitchingDelayControls);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lblSendRetries);
            this.panel2.Controls.Add(this.txtSendCount);
            this.panel2.Controls.Add(this.rbtnSendCountDeviceSpecific);
            this.panel2.Controls.Add(this.rbtnSendCountGeneral);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // lblSendRetries
            // 
            resources.ApplyResources(this.lblSendRetries, "lblSendRetries");
            this.lblSendRetries.Name = "lblSendRetries";
            // 
            // txtSendCount
            // 
            resources.ApplyResources(this.txtSendCount, "txtSendCount");
            this.txtSendCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtSendCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSendCount.Name = "txtSendCount";
            this.txtSendCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // rbtnSendCountDeviceSpecific
            // 
            resources.ApplyResources(this.rbtnSendCountDeviceSpecific, "rbtnSendCountDeviceSpecific");
            this.rbtnSendCountDeviceSpecific.Name = "rbtnSendCountDeviceSpecific";
            this.rbtnSendCountDeviceSpecific.TabStop = true;
            this.rbtnSendCountDeviceSpecific.UseVisualStyleBackColor = true;
            this.rbtnSendCountDeviceSpecific.Click += new System.EventHandler(this.UpdateSendCountControls);
            // 
            // rbtnSendCountGeneral
            // 
            resources.ApplyResources(this.rbtnSendCountGeneral, "rbtnSendCountGeneral");
            this.rbtnSendCountGeneral.Name = "rbtnSendCountGeneral";
            this.rbtnSendCountGeneral.TabStop = true;
            this.rbtnSendCountGeneral.UseVisualStyleBackColor = true;
            this.rbtnSendCountGeneral.Click += new System.EventHandler(this.UpdateSendCountControls);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkStateControllerManually);
            this.panel1.Controls.Add(this.chkStateControllerScenario);
            this.panel1.Controls.Add(this.chkStateControllerSchedule);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.rbtnDeviceEnabled);
            this.panel1.Controls.Add(this.rbtnDeviceDisabled);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkStateControllerManually
            // 
            resources.ApplyResources(this.chkStateControllerManually, "chkStateControllerManually");
            this.chkStateControllerManually.Checked = true;
            this.chkStateControllerManually.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStateControllerManually.Name = "chkStateControllerManually";
            this.chkStateControllerManually.UseVisualStyleBackColor = true;
            // 
            // chkStateControllerScenario
            // 
            resources.ApplyResources(this.chkStateControllerScenario, "chkStateControllerScenario");
            this.chkStateControllerScenario.Name = "chkStateControllerScenario";
            this.chkStateControllerScenario.UseVisualStyleBackColor = true;
            // 
            // chkStateControllerSchedule
            // 
            resources.ApplyResources(this.chkStateControllerSchedule, "chkStateControllerSchedule");
            this.chkStateControllerSchedule.Name = "chkStateControllerSchedule";
            this.chkStateControllerSchedule.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rbtnDeviceEnabled
            // 
            resources.ApplyResources(this.rbtnDeviceEnabled, "rbtnDeviceEnabled");
            this.rbtnDeviceEnabled.Name = "rbtnDeviceEnabled";
            this.rbtnDeviceEnabled.TabStop = true;
            this.rbtnDeviceEnabled.UseVisualStyleBackColor = true;
            this.rbtnDeviceEnabled.Click += new System.EventHandler(this.rbtnDeviceEnabledDisabled_Click);
            // 
            // rbtnDeviceDisabled
            // 
            resources.ApplyResources(this.rbtnDeviceDisabled, "rbtnDeviceDisabled");
            this.rbtnDeviceDisabled.Name = "rbtnDeviceDisabled";
            this.rbtnDeviceDisabled.TabStop = true;
            this.rbtnDeviceDisabled.UseVisualStyleBackColor = true;
            this.rbtnDeviceDisabled.Click += new System.EventHandler(this.rbtnDeviceEnabledDisabled_Click);
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::WelreRel.Client.GUI.Properties.Resources.Device_48;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // frmDeviceOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmDeviceOptions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDeviceOptions_FormClosing);
            this.Load += new System.EventHandler(this.frmDeviceOptions_Load);
            this.pnlMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabDeviceSchedule.ResumeLayout(false);
            this.pnlScheduleTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
            this.tabLinkedSchedules.ResumeLayout(false);
            this.tabLinkedSchedules.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabFunctions.ResumeLayout(false);
            this.tabFunctions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSunsetOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSunriseSunsetOffset)).EndInit();
            this.tabIdentification.ResumeLayout(false);
            this.tabIdentification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabAdvanced.ResumeLayout(false);
            this.tabAdvanced.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCount)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDeviceSchedule;
        private System.Windows.Forms.FlowLayoutPanel pnlScheduleEvents;
        private System.Windows.Forms.Panel pnlScheduleTop;
        private System.Windows.Forms.Button btnAddEvent;
        private System.Windows.Forms.TabPage tabLinkedSchedules;
        private System.Windows.Forms.TabPage tabIdentification;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblLinkedSchedulesHelp;
        private System.Windows.Forms.Button btnAddSchedule;
        private System.Windows.Forms.FlowLayoutPanel pnlLinkedSchedules;
        private System.Windows.Forms.RadioButton rbtnUseMultipleSchedules;
        private System.Windows.Forms.RadioButton rbtnUseDeviceScheduleOnly;
        private System.Windows.Forms.PictureBox picDevice;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TabPage tabAdvanced;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbtnDeviceDisabled;
        private System.Windows.Forms.RadioButton rbtnDeviceEnabled;
        private System.Windows.Forms.NumericUpDown txtSendCount;
        private System.Windows.Forms.Label lblSendRetries;
        private System.Windows.Forms.TabPage tabFunctions;
        private System.Windows.Forms.CheckBox chkTurnOnAtSunset;
        private System.Windows.Forms.CheckBox chkTurnOffAtSunrise;
        private LineLabelControl lineLabelControl1;
        private System.Windows.Forms.Label lblSunriseSunsetOffset;
        private System.Windows.Forms.Label lblSunriseSunsetOffsetHelp2;
        private System.Windows.Forms.Label lblSunriseSunsetOffsetHelp1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown txtSunriseSunsetOffset;
        private System.Windows.Forms.CheckBox chkTreatHolidayAsSaturday;
        private System.Windows.Forms.CheckBox chkTakeSunriseSunsetIntoConsideration;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rbtnSendCountDeviceSpecific;
        private System.Windows.Forms.RadioButton rbtnSendCountGeneral;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPowerConsumption;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private LineLabelControl lineLabelControl2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel3;
        private TimeInputControl txtSwitchingDelay;
        private System.Windows.Forms.RadioButton rbtnSwitchingDelayDeviceSpecific;
        private System.Windows.Forms.RadioButton rbtnSwitchingDelayGeneral;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkShowDeviceInOtherClients;
        private System.Windows.Forms.CheckBox chkAllowAutoSync;
        private System.Windows.Forms.Label lblAllowAutoSyncHelp;
        private System.Windows.Forms.Button btnManageDeviceGroups;
        private System.Windows.Forms.Label lblDeviceGroup;
        private System.Windows.Forms.ComboBox cmbDeviceGroup;
        private System.Windows.Forms.Label lblWelreRelID;
        private System.Windows.Forms.Label lblSunsetOffset;
        private System.Windows.Forms.NumericUpDown txtSunsetOffset;
        private System.Windows.Forms.CheckBox chkUseSameSunriseSunsetOffset;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.CheckBox chkStateControllerManually;
        private System.Windows.Forms.CheckBox chkStateControllerScenario;
        private System.Windows.Forms.CheckBox chkStateControllerSchedule;
        private System.Windows.Forms.Button oneTimeEventBtn;
    }
}
