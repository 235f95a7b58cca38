/*
 * Shows one device as a row with its name and either a mode/state combo box or a "not controlled"
 * label. The constructor sets up the combo, then loads the given mode, state and dim level only
 * when the device is controlled by the scenario; otherwise it loads Auto, Off and 0. The
 * DeviceMode, DeviceState and DeviceDimLevel properties pass straight through to the combo, which
 * holds those values. The resize handler sizes the row and chooses which of the combo and the
 * label is visible. The constructor calls that handler once, and after that it runs on every
 * Resize.
 */
using System;
using System.Windows.Forms;
using BitFactory.Logging;

namespace WelreRel.Client.GUI.UserControls
{
    public class ScenarioDeviceStateSelectControl : UserControl
    {
        /// <summary>
        /// Stays -1 until the constructor sets it; the value is only stored and returned.
        /// </summary>
        private int _deviceID = -1;
        /// <summary>
        /// Set in the constructor; the resize handler reads it to decide whether the combo or the
        /// "not controlled" label is shown.
        /// </summary>
        private bool _controlledByScenario = true;

        private System.ComponentModel.IContainer components;
        private Label lblDeviceName;
        private ComboBoxImgModeAndState cmbModeState;
        private Label lblDeviceNotControlledByScenario;

        public ScenarioDeviceStateSelectControl(int deviceID,
                                                string deviceName,
                                                eDeviceMode deviceMode,
                                                eDeviceState deviceState,
                                                int deviceDimLevel,
                                                bool deviceSupportsAbsoluteDim,
                                                bool controlledByScenario)
        {
            InitializeComponent();
            _deviceID = deviceID;
            lblDeviceName.Text = deviceName;
            // Overrides the designer's false values for both combo options before any values are
            // assigned.
            cmbModeState.ShowNotDefinedOption = true;
            cmbModeState.SupportsAbsoluteDimmer = deviceSupportsAbsoluteDim;
            _controlledByScenario = controlledByScenario;
            if (_controlledByScenario)
            {
                DeviceMode = deviceMode;
                DeviceState = deviceState;
                DeviceDimLevel = deviceDimLevel;
            }
            else
            {
                // For an uncontrolled device the given mode, state and level are ignored, so the
                // getters return Auto, Off and 0.
                DeviceMode = eDeviceMode.Auto;
                DeviceState = eDeviceState.Off;
                DeviceDimLevel = 0;
            }

            // Called directly so that visibility and size are set before the first Resize event.
            ScenarioDeviceStateSelectControl_Resize(this, null);
        }

        public int DeviceID
        {
            get { return _deviceID; }
            set
            {
                _deviceID = value;
            }
        }

        public eDeviceMode DeviceMode
        {
            get { return cmbModeState.DeviceMode; }
            set { cmbModeState.DeviceMode = value; }
        }

        public eDeviceState DeviceState
        {
            get { return cmbModeState.DeviceState; }
            set { cmbModeState.DeviceState = value; }
        }

        public int DeviceDimLevel
        {
            get { return cmbModeState.DimLevel; }
            set { cmbModeState.DimLevel = value; }
        }

        private void ScenarioDeviceStateSelectControl_Resize(object sender, EventArgs e)
        {
            try
            {
                // The row is one pixel taller than the bottom edge of the combo.
                this.Height = cmbModeState.Top + cmbModeState.Height + 1;
                if (this.Parent != null)
                {
                    // Stretches the row to the parent's right edge.
                    this.Width = this.Parent.Width - this.Left;
                }
                // The name label ends where the combo begins; AutoEllipsis shortens long names.
                lblDeviceName.Width = cmbModeState.Left - lblDeviceName.Left;
                // Visibility is set only here, so it depends on this handler having run.
                cmbModeState.Visible = _controlledByScenario;
                lblDeviceNotControlledByScenario.Visible = !_controlledByScenario;
            }
            catch(Exception err)
            {
                // Layout errors are logged, not rethrown.
                ErrHandler.Instance.LogError("An error occured when resizing ScenarioDeviceStateSelectControl", err);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenarioDeviceStateSelectControl));
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.lblDeviceNotControlledByScenario = new System.Windows.Forms.Label();
            this.cmbModeState = new WelreRel.Client.GUI.UserControls.ComboBoxImgModeAndState();
            this.SuspendLayout();
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.AutoEllipsis = true;
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.UseMnemonic = false;
            // 
            // lblDeviceNotControlledByScenario
            // 
            resources.ApplyResources(this.lblDeviceNotControlledByScenario, "lblDeviceNotControlledByScenario");
            this.lblDeviceNotControlledByScenario.Name = "lblDeviceNotControlledByScenario";
            // 
            // cmbModeState
            // 
            resources.ApplyResources(this.cmbModeState, "cmbModeState");
            this.cmbModeState.DeviceMode = WelreRel.Client.GUI.eDeviceMode.Auto;
            this.cmbModeState.DeviceState = WelreRel.Client.GUI.eDeviceState.On;
            this.cmbModeState.DimLevel = 0;
            this.cmbModeState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModeState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModeState.FormattingEnabled = true;
            this.cmbModeState.Name = "cmbModeState";
            this.cmbModeState.ShowNotDefinedOption = false;
            this.cmbModeState.SupportsAbsoluteDimmer = false;
            this.cmbModeState.UseFlatStyle = false;
            // 
            // ScenarioDeviceStateSelectControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbModeState);
            this.Controls.Add(this.lblDeviceNotControlledByScenario);
            this.Controls.Add(this.lblDeviceName);
            this.Name = "ScenarioDeviceStateSelectControl";
            this.Resize += new System.EventHandler(this.ScenarioDeviceStateSelectControl_Resize);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
