/*
 * Holds a time value in _timeSpan and mirrors it into a masked text box whose mask, HH:mm or
 * HH:mm:ss, follows the chosen time format. The property setters store a value and then render it
 * through SetTextBox. IsTimeValid parses the text back and stores it only when it is within
 * MaxTime. On Leave the text is validated, re-rendered and shown in red if invalid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WelreRel.Common;

namespace WelreRel.Client.GUI.UserControls {
    public partial class TimeInputControl : UserControl {
        private ClientSettings _clientSettings;
        private TimeSpan _timeSpan = new TimeSpan(0, 0, 0);
        private TimeSpan _maxTime = new TimeSpan(23, 59, 59);
        private eTimeFormat _timeFormat;

        public TimeInputControl() {
            InitializeComponent();
            _clientSettings = ClientSettings.Instance;
            // SetTimeFormat only changes the mask and does not re-render the current value, so set
            // the format before assigning a time.
            SetTimeFormat(_clientSettings.AppTimeFormat);
        }

        public void SetTimeFormat(eTimeFormat tf) {
            _timeFormat = tf;
            switch(_timeFormat) {
                case eTimeFormat.HHmm:
                    txtTime.Mask = "00:00";
                    break;
                case eTimeFormat.HHmmss:
                    txtTime.Mask = "00:00:00";
                    break;
                default:
                    txtTime.Mask = "00:00";
                    break;
            }
        }

        public DateTime Time {
            // Days are dropped here, so a span of 25:00 comes back as 01:00 on 1 January of year
            // 1.
            get { return new DateTime(1, 1, 1, _timeSpan.Hours, _timeSpan.Minutes, _timeSpan.Seconds); }
            set { _timeSpan = new TimeSpan(value.Hour, value.Minute, value.Second); SetTextBox(); }
        }

        public TimeSpan TimeAsTimeSpan {
            get { return _timeSpan; }
            set { _timeSpan = value; SetTextBox(); }
        }

        public bool IsTimeValid() {
            try {
                TimeSpan ts = GetTextBox();
                // The comparison uses total seconds, so 24:00 fails against the default 23:59:59
                // because 86400 > 86399.
                if(ts.TotalSeconds <= _maxTime.TotalSeconds) {
                    _timeSpan = ts;
                    return true;
                }
                else return false;
            }
            catch {
                // Text without digits at the expected positions fails to parse and counts as
                // invalid.
                return false;
            }
        }

        public TimeSpan MaxTime {
            get { return _maxTime; }
            set { _maxTime = value; }
        }

        private void SetTextBox() {
            // Days are folded into hours, so 1 day 3 hours shows as 27, capped at 99 to fit the
            // two mask digits.
            int hours = _timeSpan.Days * 24 + _timeSpan.Hours;
            if(hours > 99) hours = 99;
            txtTime.Text = string.Format("{0:00}:{1:00}", hours, _timeSpan.Minutes);
            if(_timeFormat == eTimeFormat.HHmmss) txtTime.Text += string.Format(":{0:00}", _timeSpan.Seconds);
        }

        private TimeSpan GetTextBox() {
            int minutes = 0;
            int seconds = 0;
            int hours = Int32.Parse(txtTime.Text.Substring(0, 2));
            minutes = Int32.Parse(txtTime.Text.Substring(3, 2));
            if(_timeFormat == eTimeFormat.HHmmss) {
                seconds = Int32.Parse(txtTime.Text.Substring(6, 2));
            }
            // The TimeSpan constructor carries overflow, so 10:75 becomes 11:15, which the Leave
            // handler then displays.
            return new TimeSpan(hours, minutes, seconds);
        }

        private void TimeInputControl_Leave(object sender, EventArgs e) {
            if(IsTimeValid()) {
                SetTextBox();
                txtTime.ForeColor = SystemColors.WindowText;
            }
            else txtTime.ForeColor = Color.Red;
         }
     }
}
