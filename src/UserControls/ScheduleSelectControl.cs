/*
 * Shows one schedule as a row: a checkbox whose caption is the schedule name plus a disabled
 * suffix, a link that opens the schedule's options form, and a label marking the current device.
 * For group schedules it listens to the server singleton's modified and deleted events and moves
 * each matching event onto the UI thread. A modified event reloads the name, the enabled flag and
 * device membership from the service client; a deleted event hides the row. Text and
 * ScheduleEnabled both rebuild the checkbox caption through UpdateText.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI.UserControls
{
    public class ScheduleSelectControl : UserControl
    {
        private bool _isGroupSchedule;
        /// <summary>
        /// Starts at -1 until the constructor stores the real ID.
        /// </summary>
        private int _scheduleID = -1;

        private IContainer components;
        private int _deviceID = -1;
        private CheckBox chkSchedule;
        private LinkLabel lnkScheduleOptions;
        /// <summary>
        /// Placeholder until the constructor stores the given name; a null name is later shown as
        /// (no name).
        /// </summary>
        private string _name = "(missing)";
        private bool _enabled = true;
        private bool _isDeleted;
        private frmSchedule _frmOptions;
        private Server _server;
        private ClientSettings _clientSettings = ClientSettings.Instance;
        private Label lblThisDevice;

        public ScheduleSelectControl(int scheduleID, bool isGroupSchedule, string name, bool enabled, int deviceID)
        {
            this.InitializeComponent();

            _scheduleID = scheduleID;
            _isGroupSchedule = isGroupSchedule;
            _name = name;
            _deviceID = deviceID;
            _isDeleted = false;

            this.Text = _name;
            // Runs after Text, so UpdateText builds the caption from the final name and enabled
            // flag.
            this.ScheduleEnabled = enabled;

            _server = Server.Instance;
            // Subscribes to the server singleton; Dispose unsubscribes, so the control of a closed
            // window gets no more events.
            _server.OnGroupScheduleModified += new ServerIDHandler(_server_OnGroupScheduleModified);
            _server.OnGroupScheduleDeleted += new ServerIDHandler(_server_OnGroupScheduleDeleted);

            // Lays the row out once before any Resize event; if Parent is still null here, the
            // width is left alone.
            ScheduleSelectControl_Resize(this, null);
        }

        private void _server_OnGroupScheduleModified(object sender, ServerIDEventArgs ea)
        {
            // Only group schedules with the same ID react; a personal schedule with an equal
            // number ignores the event.
            if (ea.ID == this._scheduleID && this._isGroupSchedule)
            {
                // Invoke runs the handler on the UI thread and waits for it to finish; the return
                // stops the handler from running a second time on the calling thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ServerIDHandler(this.GroupScheduleModified), new object[] { sender, ea });
                    return;
                }

                this.GroupScheduleModified(sender, ea);
            }
        }

        private void GroupScheduleModified(object sender, ServerIDEventArgs ea)
        {
            GroupSchedule gs = _server.ServiceClient.GetGroupScheduleByGroupScheduleId(this._scheduleID);
            // Deleting a schedule first removes its devices, which the server logs as changes; a
            // schedule already gone is left to GroupScheduleDeleted.
            if (gs == null)
            {
                return;
            }

            // Compares against the stored name; assigning Text updates both _name and the caption.
            if (this._name != gs.Name)
            {
                this.Text = gs.Name;
            }

            // Always reapplied, which also refreshes the caption and its disabled suffix.
            this.ScheduleEnabled = gs.Enabled;

            Device[] devices = _server.ServiceClient.GetDevicesByGroupScheduleId(this._scheduleID);

            bool found = false;

            // The checkbox shows whether this control's device is still in the schedule: with
            // member IDs 3 and 7 and _deviceID 7 it ends up checked, and with _deviceID 5 it ends
            // up unchecked.
            foreach (Device dev in devices)
            {
                if (dev.ID == this._deviceID)
                {
                    found = true;
                    break;
                }
            }

            this.Checked = found;
        }

        private void _server_OnGroupScheduleDeleted(object sender, ServerIDEventArgs ea)
        {
            if (ea.ID == this._scheduleID && this._isGroupSchedule)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ServerIDHandler(this.GroupScheduleDeleted), new object[] { sender, ea });
                    return;
                }

                this.GroupScheduleDeleted(sender, ea);
            }
        }

        private void GroupScheduleDeleted(object sender, ServerIDEventArgs ea)
        {
            // The control is hidden rather than removed, and IsDeleted reports the deletion
            // afterwards.
            this.Visible = false;
            _isDeleted = true;
        }

        /// <summary>
        /// Returns the stored name instead of the base control text; the setter rebuilds the
        /// checkbox caption.
        /// </summary>
        public override string Text
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                UpdateText();
            }
        }

        /// <summary>
        /// Gets or Sets whether the checkbox for this
        /// schedule is checked or not.
        /// </summary>
        public bool Checked
        {
            get { return chkSchedule.Checked; }
            set { chkSchedule.Checked = value; }
        }

        public int ScheduleID
        {
            get { return _scheduleID; }
            set { _scheduleID = value; }
        }

        public bool IsGroupSchedule
        {
            get { return _isGroupSchedule; }
            set { _isGroupSchedule = value; }
        }

        /// <summary>
        /// Showing the label also hides the options link, but hiding the label again does not bring
        /// the link back.
        /// </summary>
        public bool IsThisDevice
        {
            get { return lblThisDevice.Visible; }
            set
            {
                lblThisDevice.Visible = value;
                if (value)
                {
                    lnkScheduleOptions.Visible = false;
                }
            }
        }

        public bool ShowScheduleOptionsLink
        {
            get { return lnkScheduleOptions.Visible; }
            set { lnkScheduleOptions.Visible = value; }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
        }

        public bool ScheduleEnabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                UpdateText();
            }
        }

        /// <summary>
        /// The caption is the name, or (no name) when the name is null, followed by a space and the
        /// localized disabled text when the schedule is disabled.
        /// </summary>
        private void UpdateText()
        {
            if (_name != null)
            {
                chkSchedule.Text = _name;
            }
            else
            {
                chkSchedule.Text = "(no name)";
            }

            if (!_enabled)
            {
                chkSchedule.Text += " " + _clientSettings.GetLanguageString("lblScheduleDisabled");
            }
        }

        /// <summary>
        /// Keeps at most one options form per control: a closed and disposed form is replaced, and
        /// a form that is already visible is not shown again.
        /// </summary>
        private void lnkScheduleOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_frmOptions == null)
            {
                _frmOptions = new frmSchedule(_scheduleID, _isGroupSchedule);
            }

            if (_frmOptions.IsDisposed)
            {
                _frmOptions = null;
                _frmOptions = new frmSchedule(_scheduleID, _isGroupSchedule);
            }

            if (!_frmOptions.Visible)
            {
                _frmOptions.Show(this.FindForm());
            }
        }

        /// <summary>
        /// The height follows the checkbox, the width stretches to the parent's right edge, and the
        /// checkbox ends where the link begins; any failure is logged instead of thrown.
        /// </summary>
        private void ScheduleSelectControl_Resize(object sender, EventArgs e)
        {
            try
            {
                this.Height = chkSchedule.Height;

                if (this.Parent != null)
                {
                    this.Width = this.Parent.Width - this.Left;
                }

                chkSchedule.Width = lnkScheduleOptions.Left - chkSchedule.Left;
            }
            catch (Exception x)
            {
                ErrHandler.Instance.LogError("An error occured when resizing ScheduleSelectControl", x);
            }
        }

        /// <summary>
        /// Removing new delegate instances works because delegates compare equal by target and
        /// method; the handlers are removed whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            _server.OnGroupScheduleModified -= new ServerIDHandler(_server_OnGroupScheduleModified);
            _server.OnGroupScheduleDeleted -= new ServerIDHandler(_server_OnGroupScheduleDeleted);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the checkbox, link and label from resources; UseMnemonic is off, so an ampersand
        /// in a schedule name is shown as text rather than read as an access key.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleSelectControl));
            this.chkSchedule = new System.Windows.Forms.CheckBox();
            this.lnkScheduleOptions = new System.Windows.Forms.LinkLabel();
            this.lblThisDevice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkSchedule
            // 
            resources.ApplyResources(this.chkSchedule, "chkSchedule");
            this.chkSchedule.Name = "chkSchedule";
            this.chkSchedule.UseMnemonic = false;
            this.chkSchedule.UseVisualStyleBackColor = true;
            // 
            // lnkScheduleOptions
            // 
            this.lnkScheduleOptions.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            resources.ApplyResources(this.lnkScheduleOptions, "lnkScheduleOptions");
            this.lnkScheduleOptions.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkScheduleOptions.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkScheduleOptions.Name = "lnkScheduleOptions";
            this.lnkScheduleOptions.TabStop = true;
            this.lnkScheduleOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkScheduleOptions_LinkClicked);
            // 
            // lblThisDevice
            // 
            resources.ApplyResources(this.lblThisDevice, "lblThisDevice");
            this.lblThisDevice.Name = "lblThisDevice";
            // 
            // ScheduleSelectControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblThisDevice);
            this.Controls.Add(this.lnkScheduleOptions);
            this.Controls.Add(this.chkSchedule);
            this.Name = "ScheduleSelectControl";
            this.Resize += new System.EventHandler(this.ScheduleSelectControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }	
}
