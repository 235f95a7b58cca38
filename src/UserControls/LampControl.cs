using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelreRel.Client.GUI.Properties;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// A lamp showing a device's state: on, off, or dimmed to its level. In the larger sizes a
    /// small symbol of the device's mode sits in the lower right corner. A click asks to switch
    /// the lamp: OnStateIconClick carries the wanted state (On when not on, else Off) as its ID.
    /// </summary>
    public class LampControl : UserControl
    {
        private eDeviceState _state = eDeviceState.Off;
        private int _dimLevel = 100;
        private eDeviceMode _mode = eDeviceMode.Auto;
        private eDeviceAutoModeType _modeAutoType = eDeviceAutoModeType.None;
        private eUserControlSize _controlSize = eUserControlSize.Large;
        private Image _lampImage;
        private Image _lampBlankImage;
        private Image _modeImage;
        private ClientSettings _clientSettings = ClientSettings.Instance;
        private ToolTip _toolTip;
        private IContainer components;

        public event ServerIDHandler OnStateIconClick;

        public LampControl()
        {
            this.components = new Container();
            this._toolTip = new ToolTip(this.components);
            this._toolTip.AutoPopDelay = 30000;
            this._toolTip.InitialDelay = 500;
            this._toolTip.ShowAlways = true;

            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.Transparent;
            UpdateLamp();
        }

        #region Properties

        public eUserControlSize ControlSize
        {
            get { return _controlSize; }
            set
            {
                _controlSize = value;
                UpdateLamp();
            }
        }

        public eDeviceMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                UpdateLamp();
            }
        }

        /// <summary>
        /// What keeps an Auto device in its state (schedule, scenario, ...); read for the tip
        /// and the mode symbol.
        /// </summary>
        public eDeviceAutoModeType ModeAutoType
        {
            get { return _modeAutoType; }
            set
            {
                _modeAutoType = value;
                UpdateLamp();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// On with a level below 100 shows as dimmed; e.g. On at 40 is dimmed, On at 100 and On
        /// at 0 show as on.
        /// </summary>
        public void SetStateAndDimLevel(eDeviceState state, int dimLevel)
        {
            _state = state;
            _dimLevel = dimLevel;
            UpdateLamp();
        }

        /// <summary>
        /// Pixel size of the lamp for a control size.
        /// </summary>
        private static int LampPixels(eUserControlSize size)
        {
            switch (size)
            {
                case eUserControlSize.Smallest: return 16;
                case eUserControlSize.Small: return 20;
                case eUserControlSize.Normal: return 32;
                default: return 48;
            }
        }

        private bool IsDimmed
        {
            get { return _state == eDeviceState.On && _dimLevel > 0 && _dimLevel < 100; }
        }

        /// <summary>
        /// Picks the images and the tip for the current state, mode and size, and sizes the
        /// control to the lamp.
        /// </summary>
        private void UpdateLamp()
        {
            int px = LampPixels(_controlSize);
            bool on = _state == eDeviceState.On;

            _lampBlankImage = null;
            switch (px)
            {
                case 16:
                    _lampImage = IsDimmed ? Resources.DeviceDim_16 : (on ? Resources.DeviceOn_16 : Resources.DeviceOff_16);
                    break;
                case 20:
                    _lampImage = IsDimmed ? Resources.DeviceDim_20 : (on ? Resources.DeviceOn_20 : Resources.DeviceOff_20);
                    break;
                case 32:
                    _lampImage = IsDimmed ? Resources.DeviceDim_32 : (on ? Resources.DeviceOn_32 : Resources.DeviceOff_32);
                    break;
                default:
                    // At full size a dimmed lamp is drawn as a blank lamp filled from the bottom
                    // up to its level.
                    if (IsDimmed)
                    {
                        _lampImage = Resources.DeviceOn_48;
                        _lampBlankImage = Resources.DeviceDimBlank_48;
                    }
                    else
                        _lampImage = on ? Resources.DeviceOn_48 : Resources.DeviceOff_48;
                    break;
            }

            // The mode symbol only fits on the larger lamps.
            _modeImage = null;
            if (px >= 32)
            {
                switch (_mode)
                {
                    case eDeviceMode.Manual:
                        _modeImage = Resources.ManualButton_16;
                        break;
                    case eDeviceMode.SemiManual:
                        _modeImage = Resources.SystemModeSemiAuto_16;
                        break;
                    case eDeviceMode.Timer:
                        _modeImage = Resources.TimerButton_16;
                        break;
                    case eDeviceMode.Auto:
                        _modeImage = (_modeAutoType == eDeviceAutoModeType.SemiManual) ? Resources.SystemModeSemiAuto_16 : Resources.AutoButton_16;
                        break;
                }
            }

            _toolTip.SetToolTip(this, GetTipText());

            this.Size = new Size(px, px);
            this.Invalidate();
        }

        /// <summary>
        /// Why the device is in its state, then how to switch it.
        /// </summary>
        private string GetTipText()
        {
            string reason = "";
            switch (_mode)
            {
                case eDeviceMode.Manual:
                    reason = _clientSettings.GetLanguageString("tipInManualMode");
                    break;
                case eDeviceMode.SemiManual:
                    reason = _clientSettings.GetLanguageString("tipInSemiAutomaticMode");
                    break;
                case eDeviceMode.Auto:
                    switch (_modeAutoType)
                    {
                        case eDeviceAutoModeType.Schedule:
                            reason = _clientSettings.GetLanguageString("tipDueToSchedule");
                            break;
                        case eDeviceAutoModeType.Scenario:
                            reason = _clientSettings.GetLanguageString("tipDueToScenario");
                            break;
                        case eDeviceAutoModeType.ScheduleAndRule:
                            reason = _clientSettings.GetLanguageString("tipDueToScheduleAndRule");
                            break;
                        case eDeviceAutoModeType.SemiManual:
                            reason = _clientSettings.GetLanguageString("tipInSemiAutomaticMode");
                            break;
                    }
                    break;
            }

            string click = _clientSettings.GetLanguageString("tipClickToSwitchState");
            return reason.Length > 0 ? reason + "\n" + click : click;
        }

        #endregion

        #region Events

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            eDeviceState newState = (_state == eDeviceState.On) ? eDeviceState.Off : eDeviceState.On;
            if (OnStateIconClick != null)
                OnStateIconClick(this, new ServerIDEventArgs((int)newState));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_lampImage == null)
                return;

            Rectangle rc = new Rectangle(0, 0, this.Width, this.Height);
            if (_lampBlankImage != null)
            {
                // Level 40 on a 48 px lamp fills the lowest 19 px.
                e.Graphics.DrawImage(_lampBlankImage, rc);
                int filled = this.Height * _dimLevel / 100;
                Rectangle dest = new Rectangle(0, this.Height - filled, this.Width, filled);
                Rectangle src = new Rectangle(0, _lampImage.Height - _lampImage.Height * _dimLevel / 100, _lampImage.Width, _lampImage.Height * _dimLevel / 100);
                e.Graphics.DrawImage(_lampImage, dest, src, GraphicsUnit.Pixel);
            }
            else
                e.Graphics.DrawImage(_lampImage, rc);

            if (_modeImage != null)
                e.Graphics.DrawImage(_modeImage, this.Width - _modeImage.Width, this.Height - _modeImage.Height, _modeImage.Width, _modeImage.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
