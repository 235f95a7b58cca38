/*
 * Edits one schedule entry in place. The constructor copies the given ScheduleEntry into weekday
 * checkboxes, a time input, a device-state combo, the forced and enabled checkboxes and, for
 * one-time schedules, two date pickers. The Entry getter copies the edited values back into that
 * same object, but only after its own call to ValidateEntry succeeds. DeleteMe reports a press of
 * the delete button, which also hides the control. Start and stop dates saved from a new one-time
 * entry are kept in static fields, so the next new one-time entry in any instance starts from
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI.UserControls
{
    public class SchedEventControl : UserControl
    {
        private IContainer components;
        private CheckBox chkDayMo;
        private CheckBox chkDayTu;
        private CheckBox chkDayWe;
        private CheckBox chkDayTh;
        private CheckBox chkDayFr;
        private CheckBox chkDaySa;
        private CheckBox chkDaySu;
        private Button btnDelete;
        private CheckBox chkEnabled;
        private TimeInputControl txtTimeInput;

        /// <summary>
        /// The caller's entry object; Entry writes the edited values back into it and returns the
        /// same reference, not a new entry.
        /// </summary>
        private ScheduleEntry _entry;

        private CheckBox chkForced;
        private ToolTip toolTip1;
        private ComboBoxImgSchedule cmbDeviceState;

        /// <summary>
        /// Set only by the delete button; once set, ValidateEntry passes whatever the time input
        /// holds.
        /// </summary>
        private bool _deleteMe;
        /// <summary>
        /// Set only from outside through IsDeleted, and has the same effect on ValidateEntry as
        /// _deleteMe.
        /// </summary>
        private bool _isDeleted;
        /// <summary>
        /// Only picks the border colour in the Paint handler; it does not show the date pickers or
        /// decide whether Entry writes dates back.
        /// </summary>
        private bool _isOneTimeSched = false;

        /// <summary>
        /// Static, so every instance shares it for the life of the process; it starts as the date
        /// at class load and is replaced whenever Entry is read for a new one-time entry (ID 0).
        /// </summary>
        private static DateTime startTime = DateTime.Now.Date;
        private static DateTime stopTime = DateTime.Now.Date;

        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;

        private Server _server;
        private ClientSettings _clientSettings = ClientSettings.Instance;

        public void isOneTimeSched()
        {
            _isOneTimeSched = true;
        }

        public SchedEventControl(ScheduleEntry entry, bool deviceSupportsAbsoluteDim)
        {
            this.InitializeComponent();

            _server = Server.Instance;

            // Begin workaround. I have no imagination to understand why this fixes autovalidation focuschanging.
            txtTimeInput.Visible = false;
            txtTimeInput.Visible = true;

            _entry = entry;

            // Replaces the resource label texts with Swedish ones; any other language keeps the
            // resource texts.
            if (_clientSettings.Language == eLanguage.Swedish)
            {
                label1.Text = "Från:";
                label2.Text = "Till:";
                label3.Text = "Läge:";
                label4.Text = "Tid:";
            }

            eDeviceState _ds;

            // Any exception while reading the one-time dates, such as an unparsable Start or Stop,
            // is shown in a message box, and the constructor goes on to fill the rest of the
            // control.
            try
            {
                // Max DB Alter check for OneTimeSched.
                if (Helper.VersionOK(_server.ServerVersion, "3.7.0"))
                {
                    // The nullable cast compares without throwing: a null OnTimeSched is not equal
                    // to 1, so the entry is treated as recurring.
                    if (((int?)_entry.OnTimeSched) == 1)
                    {
                        _isOneTimeSched = true;

                        // Start and Stop are parsed with the invariant culture, matching the
                        // MM/dd/yyyy invariant strings that Entry writes back.
                        DateTime date1 = Convert.ToDateTime(_entry.Start, CultureInfo.InvariantCulture);
                        DateTime date2 = Convert.ToDateTime(_entry.Stop, CultureInfo.InvariantCulture);

                        dateTimePicker1.Visible = true;
                        dateTimePicker2.Visible = true;
                        label1.Visible = true;
                        label2.Visible = true;

                        // Set last updated OneTime Values.
                        if (_entry.ID == 0)
                        {
                            date1 = startTime;
                            date2 = stopTime;
                        }

                        dateTimePicker1.Value = date1;
                        dateTimePicker2.Value = date2;

                        dateTimePicker1.Format = DateTimePickerFormat.Custom;
                        dateTimePicker2.Format = DateTimePickerFormat.Custom;

                        dateTimePicker1.CustomFormat = "yyyy-MM-dd";
                        dateTimePicker2.CustomFormat = "yyyy-MM-dd";
                    }
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }

            // A duplicate day only checks the same box again; days that are not listed stay
            // unchecked.
            foreach (DayOfWeek dow in _entry.DaysOfWeek)
            {
                switch (dow)
                {
                    case DayOfWeek.Monday:
                        chkDayMo.Checked = true;
                        break;
                    case DayOfWeek.Tuesday:
                        chkDayTu.Checked = true;
                        break;
                    case DayOfWeek.Wednesday:
                        chkDayWe.Checked = true;
                        break;
                    case DayOfWeek.Thursday:
                        chkDayTh.Checked = true;
                        break;
                    case DayOfWeek.Friday:
                        chkDayFr.Checked = true;
                        break;
                    case DayOfWeek.Saturday:
                        chkDaySa.Checked = true;
                        break;
                    case DayOfWeek.Sunday:
                        chkDaySu.Checked = true;
                        break;
                }
            }

            // The action ID is cast straight to eDeviceState, so the entry's action IDs must match
            // that enum's values.
            _ds = (eDeviceState)_entry.Action.ID;
            cmbDeviceState.SupportsAbsoluteDimmer = deviceSupportsAbsoluteDim;
            cmbDeviceState.DeviceState = _ds;
            // A missing dim level is shown as 100.
            cmbDeviceState.DimLevel = _entry.DimLevel ?? 100;

            chkEnabled.Checked = _entry.Enabled;
            // A disabled entry forces the enabled checkbox to be visible; for an enabled entry its
            // visibility stays as the resources set it.
            if (!_entry.Enabled)
            {
                chkEnabled.Visible = true;
            }

            // For a disabled entry Checked stays false, so no CheckedChanged event fires; calling
            // the handler directly greys out the other controls in that case too.
            chkEnabled_CheckedChanged(this, null);

            chkForced.Checked = _entry.Forced;
            // The cast throws if TimeTriggered is null, so every entry passed in needs a trigger
            // time.
            txtTimeInput.Time = (DateTime)_entry.TimeTriggered;
        }

        /// <summary>
        /// The ID of the schedule
        /// </summary>
        public int ScheduleID
        {
            // The cast throws InvalidOperationException when the entry has no ScheduleId yet.
            get { return (int)_entry.ScheduleId; }
            set { _entry.ScheduleId = value; }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        public bool DeleteMe
        {
            get { return _deleteMe; }
        }

        public ScheduleEntry Entry
        {
            // When ValidateEntry fails, the entry is returned without any of the control's edits.
            get
            {
                if (ValidateEntry())
                {
                    _entry.TimeTriggered = txtTimeInput.Time;

                    // Days are rebuilt in Monday-to-Sunday order from the checkboxes. With Friday
                    // and Tuesday checked, DaysOfWeek becomes [Tuesday, Friday] whatever order it
                    // held before; with no box checked it becomes an empty list.
                    List<DayOfWeek> days = new List<DayOfWeek>();

                    if (chkDayMo.Checked) days.Add(DayOfWeek.Monday);
                    if (chkDayTu.Checked) days.Add(DayOfWeek.Tuesday);
                    if (chkDayWe.Checked) days.Add(DayOfWeek.Wednesday);
                    if (chkDayTh.Checked) days.Add(DayOfWeek.Thursday);
                    if (chkDayFr.Checked) days.Add(DayOfWeek.Friday);
                    if (chkDaySa.Checked) days.Add(DayOfWeek.Saturday);
                    if (chkDaySu.Checked) days.Add(DayOfWeek.Sunday);

                    _entry.DaysOfWeek = days;

                    _entry.Action.ID = (int)this.cmbDeviceState.DeviceState;
                    _entry.DimLevel = this.cmbDeviceState.DimLevel;

                    _entry.Forced = chkForced.Checked;
                    _entry.Enabled = chkEnabled.Checked;

                    // Dates are written back only for one-time entries; a recurring entry keeps
                    // its Start and Stop untouched.
                    if (((int?)_entry.OnTimeSched) == 1)
                    {
                        string date1 = dateTimePicker1.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                        string date2 = dateTimePicker2.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

                        // Save last updated OneTime Values.
                        if (_entry.ID == 0)
                        {
                            startTime = dateTimePicker1.Value;
                            stopTime = dateTimePicker2.Value;
                        }

                        _entry.Start = date1;
                        _entry.Stop = date2;
                    }
                }

                return _entry;
            }
        }

        /// <summary>
        /// Only the time input is checked. A control marked as deleted passes, so an invalid time
        /// on it does not fail validation.
        /// </summary>
        public bool ValidateEntry()
        {
            if (_deleteMe || _isDeleted)
            {
                return true;
            }

            bool isValid = true;

            if (!txtTimeInput.IsTimeValid())
            {
                isValid = false;
            }

            return isValid;
        }

        private void SchedEventControl_Paint(object sender, PaintEventArgs e)
        {
            // Taking one off the width and height keeps the right and bottom edges of the border
            // inside the control.
            Rectangle rc = new Rectangle(0, 0, this.Width - 1, this.Height - 1);

            if (_isOneTimeSched)
                e.Graphics.DrawRectangle(new Pen(Color.Blue), rc);
            else
                e.Graphics.DrawRectangle(new Pen(Color.Green), rc);

        }

        /// <summary>
        /// The control is only hidden, not removed; DeleteMe then reports true and ValidateEntry
        /// passes.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            _deleteMe = true;
            this.Visible = false;
        }

        /// <summary>
        /// Enables or disables every child except the enabled checkbox and the delete button, so a
        /// disabled entry can still be re-enabled or deleted.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl != chkEnabled && ctrl != btnDelete)
                {
                    ctrl.Enabled = chkEnabled.Checked;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls from the form's resources and wires the enabled-checkbox,
        /// delete-button and Paint handlers; the time input uses EnablePreventFocusChange, so an
        /// invalid time keeps the focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedEventControl));
            this.chkDayMo = new System.Windows.Forms.CheckBox();
            this.chkDayTu = new System.Windows.Forms.CheckBox();
            this.chkDayWe = new System.Windows.Forms.CheckBox();
            this.chkDayTh = new System.Windows.Forms.CheckBox();
            this.chkDayFr = new System.Windows.Forms.CheckBox();
            this.chkDaySa = new System.Windows.Forms.CheckBox();
            this.chkDaySu = new System.Windows.Forms.CheckBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.chkForced = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDeviceState = new WelreRel.Client.GUI.ComboBoxImgSchedule();
            this.txtTimeInput = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.SuspendLayout();
            // 
            // chkDayMo
            // 
            resources.ApplyResources(this.chkDayMo, "chkDayMo");
            this.chkDayMo.Name = "chkDayMo";
            this.chkDayMo.UseVisualStyleBackColor = true;
            // 
            // chkDayTu
            // 
            resources.ApplyResources(this.chkDayTu, "chkDayTu");
            this.chkDayTu.Name = "chkDayTu";
            this.chkDayTu.UseVisualStyleBackColor = true;
            // 
            // chkDayWe
            // 
            resources.ApplyResources(this.chkDayWe, "chkDayWe");
            this.chkDayWe.Name = "chkDayWe";
            this.chkDayWe.UseVisualStyleBackColor = true;
            // 
            // chkDayTh
            // 
            resources.ApplyResources(this.chkDayTh, "chkDayTh");
            this.chkDayTh.Name = "chkDayTh";
            this.chkDayTh.UseVisualStyleBackColor = true;
            // 
            // chkDayFr
            // 
            resources.ApplyResources(this.chkDayFr, "chkDayFr");
            this.chkDayFr.Name = "chkDayFr";
            this.chkDayFr.UseVisualStyleBackColor = true;
            // 
            // chkDaySa
            // 
            resources.ApplyResources(this.chkDaySa, "chkDaySa");
            this.chkDaySa.Name = "chkDaySa";
            this.chkDaySa.UseVisualStyleBackColor = true;
            // 
            // chkDaySu
            // 
            resources.ApplyResources(this.chkDaySu, "chkDaySu");
            this.chkDaySu.Name = "chkDaySu";
            this.chkDaySu.UseVisualStyleBackColor = true;
            // 
            // chkEnabled
            // 
            resources.ApplyResources(this.chkEnabled, "chkEnabled");
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.TabStop = false;
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // chkForced
            // 
            resources.ApplyResources(this.chkForced, "chkForced");
            this.chkForced.Name = "chkForced";
            this.chkForced.TabStop = false;
            this.toolTip1.SetToolTip(this.chkForced, resources.GetString("chkForced.ToolTip"));
            this.chkForced.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleEventDelete_16;
            this.btnDelete.Name = "btnDelete";
            this.toolTip1.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Name = "dateTimePicker1";
            // 
            // dateTimePicker2
            // 
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.Name = "dateTimePicker2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // cmbDeviceState
            // 
            this.cmbDeviceState.DeviceState = WelreRel.Client.GUI.eDeviceState.Off;
            this.cmbDeviceState.DimLevel = 100;
            this.cmbDeviceState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeviceState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDeviceState, "cmbDeviceState");
            this.cmbDeviceState.FormattingEnabled = true;
            this.cmbDeviceState.Name = "cmbDeviceState";
            this.cmbDeviceState.SupportsAbsoluteDimmer = false;
            this.cmbDeviceState.UseFlatStyle = false;
            // 
            // txtTimeInput
            // 
            this.txtTimeInput.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            resources.ApplyResources(this.txtTimeInput, "txtTimeInput");
            this.txtTimeInput.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.txtTimeInput.Name = "txtTimeInput";
            this.txtTimeInput.Time = new System.DateTime(0L);
            this.txtTimeInput.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // SchedEventControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.chkForced);
            this.Controls.Add(this.cmbDeviceState);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.txtTimeInput);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.chkDaySu);
            this.Controls.Add(this.chkDaySa);
            this.Controls.Add(this.chkDayFr);
            this.Controls.Add(this.chkDayTh);
            this.Controls.Add(this.chkDayWe);
            this.Controls.Add(this.chkDayTu);
            this.Controls.Add(this.chkDayMo);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SchedEventControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SchedEventControl_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
