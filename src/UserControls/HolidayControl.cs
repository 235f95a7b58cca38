/*
 * Binds one CalendarDateDefinition to a small editor row made of a date picker, a "same day every
 * year" checkbox, a description box and a delete button. Setting Day copies the entity into the
 * controls, IsModified compares the controls against the entity, and ValidateAndSave writes the
 * controls back into the entity and runs its validation. The delete button only marks and hides
 * the row, so the hosting code must check DeleteMe before saving, because ValidateAndSave throws
 * for a deleted row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI.UserControls
{
    public class HolidayControl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.CheckBox chkSameDayEveryYear;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnDelete;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private CalendarDateDefinition _day;
        private bool _deleteMe = false;
        private bool _isDeleted = false;

        public HolidayControl(CalendarDateDefinition day)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The setter fills the controls, so it must run after InitializeComponent has created
            // them.
            Day = day;
        }

        public CalendarDateDefinition Day
        {
            set 
            {
                _day = value;
                // A static date stores its own year, so its stored date is shown. A recurring date
                // has no year, so it is shown in the current year.
                if(_day.IsStaticDate)
                {
                    dateTimePicker1.Value = _day.GetDateTime().Value;
                    chkSameDayEveryYear.Checked = false;
                }
                else
                {
                    dateTimePicker1.Value = _day.GetDateTime(DateTime.Now.Year);
                    chkSameDayEveryYear.Checked = true;
                }

                txtDescription.Text = _day.Name;
            }
            get { return _day; }
        }

        /// <summary>
        /// This is set only by callers. Nothing in this control sets it, and it is separate from
        /// DeleteMe.
        /// </summary>
        public bool IsDeleted
        {
            set { _isDeleted = value; }
            get { return _isDeleted; }
        }

        public bool DeleteMe { get { return _deleteMe; } }

        /// <summary>
        /// Any single difference makes the row count as modified, and an entity with an ID below 1
        /// counts as modified even when nothing differs.
        /// </summary>
        public bool IsModified
        {
            get
            {
                bool isModified = false;

                if (_day.ID < 1) { isModified = true; }
                // Checked means recurring, which is the opposite of static, so equal values mean
                // the checkbox disagrees with the entity.
                if (chkSameDayEveryYear.Checked == _day.IsStaticDate) { isModified = true; }
                if (_day.IsStaticDate)
                {
                    // The year is compared only for static dates, because a recurring date's
                    // picker year is the current year and not a stored value.
                    if (_day.Year != dateTimePicker1.Value.Year) { isModified = true; }
                }
                if (_day.Month != dateTimePicker1.Value.Month) { isModified = true; }
                if (_day.Day != dateTimePicker1.Value.Day) { isModified = true; }
                if (_day.Name != txtDescription.Text.Trim()) { isModified = true; }

                return isModified;
            }
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            _deleteMe = true;
            // The entity is not removed here. The row is only flagged and hidden.
            this.Visible = false;
        }

        public bool ValidateAndSave()
        {
            if (_deleteMe) { throw new Exception("This holiday has been deleted and can not be saved."); }

            // The entity is changed before validation, so a failed Validate still leaves the
            // edited values in it.
            _day.IsStaticDate = !chkSameDayEveryYear.Checked;
            _day.Name = txtDescription.Text.Trim();
            if (chkSameDayEveryYear.Checked)
            {
                // Recurring dates store no year. For example, checking the box for a date shown as
                // 25 Dec clears Year and keeps Month 12 and Day 25.
                _day.Year = null;
            }
            else
            {
                _day.Year = dateTimePicker1.Value.Year;
            }
            _day.Month = dateTimePicker1.Value.Month;
            _day.Day = dateTimePicker1.Value.Day;

            if (_day.Validate()) { return true; }
            return false;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolidayControl));
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.chkSameDayEveryYear = new System.Windows.Forms.CheckBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.AccessibleDescription = null;
            this.dateTimePicker1.AccessibleName = null;
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.BackgroundImage = null;
            this.dateTimePicker1.CalendarFont = null;
            this.dateTimePicker1.CustomFormat = null;
            this.dateTimePicker1.Font = null;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.MaxDate = new System.DateTime(2100, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            // 
            // chkSameDayEveryYear
            // 
            this.chkSameDayEveryYear.AccessibleDescription = null;
            this.chkSameDayEveryYear.AccessibleName = null;
            resources.ApplyResources(this.chkSameDayEveryYear, "chkSameDayEveryYear");
            this.chkSameDayEveryYear.BackgroundImage = null;
            this.chkSameDayEveryYear.Font = null;
            this.chkSameDayEveryYear.Name = "chkSameDayEveryYear";
            this.chkSameDayEveryYear.UseVisualStyleBackColor = true;
            // 
            // txtDescription
            // 
            this.txtDescription.AccessibleDescription = null;
            this.txtDescription.AccessibleName = null;
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackgroundImage = null;
            this.txtDescription.Font = null;
            this.txtDescription.Name = "txtDescription";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.Font = null;
            this.btnDelete.Image = global::WelreRel.Client.GUI.Properties.Resources.DeleteButton_16;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // HolidayControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.chkSameDayEveryYear);
            this.Controls.Add(this.dateTimePicker1);
            this.Font = null;
            this.Name = "HolidayControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
